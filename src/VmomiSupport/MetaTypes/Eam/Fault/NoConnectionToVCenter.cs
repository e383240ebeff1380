/*
 * Meta-type for Eam.Fault.NoConnectionToVCenter under the EamRuntimeFault meta-type, with no
 * property paths of its own. GetMyType returns the mirrored type, and PropertyPath gives a root
 * with an empty path string.
 */
namespace VmomiSupport.MetaTypes.Eam.Fault {
    using System;
    
    
    public class NoConnectionToVCenter : EamRuntimeFault {
        
        private static System.Type MirroredType = typeof(global::Eam.Fault.NoConnectionToVCenter);
        
        public NoConnectionToVCenter(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static NoConnectionToVCenter PropertyPath {
            get {
                return new NoConnectionToVCenter(MirroredType, string.Empty);
            }
        }
    }
}
