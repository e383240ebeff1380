/*
 * Meta-type for Eam.Fault.EamRuntimeFault under the RuntimeFault meta-type, and the base of
 * InvalidLogin, NoConnectionToVCenter and NotAuthorized. It reports its mirrored type through
 * GetMyType and offers a root with an empty path string through PropertyPath.
 */
namespace VmomiSupport.MetaTypes.Eam.Fault {
    using System;
    
    
    public class EamRuntimeFault : VmomiSupport.MetaTypes.Vmomi.Fault.RuntimeFault {
        
        private static System.Type MirroredType = typeof(global::Eam.Fault.EamRuntimeFault);
        
        public EamRuntimeFault(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static EamRuntimeFault PropertyPath {
            get {
                return new EamRuntimeFault(MirroredType, string.Empty);
            }
        }
    }
}
