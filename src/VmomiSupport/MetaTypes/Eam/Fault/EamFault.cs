/*
 * Meta-type mirroring Eam.Fault.EamFault under the MethodFault meta-type, and the base of
 * InvalidAgencyScope and InvalidUrl. It adds no paths, only GetMyType and a static PropertyPath
 * root with an empty path string.
 */
namespace VmomiSupport.MetaTypes.Eam.Fault {
    using System;
    
    
    public class EamFault : VmomiSupport.MetaTypes.Vmomi.Fault.MethodFault {
        
        private static System.Type MirroredType = typeof(global::Eam.Fault.EamFault);
        
        public EamFault(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static EamFault PropertyPath {
            get {
                return new EamFault(MirroredType, string.Empty);
            }
        }
    }
}
