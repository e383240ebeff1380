/*
 * Meta-type mirroring Eam.Fault.NotAuthorized, derived from the EamRuntimeFault meta-type. It adds
 * nothing beyond GetMyType and a static PropertyPath root with an empty path string.
 */
namespace VmomiSupport.MetaTypes.Eam.Fault {
    using System;
    
    
    public class NotAuthorized : EamRuntimeFault {
        
        private static System.Type MirroredType = typeof(global::Eam.Fault.NotAuthorized);
        
        public NotAuthorized(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static NotAuthorized PropertyPath {
            get {
                return new NotAuthorized(MirroredType, string.Empty);
            }
        }
    }
}
