/*
 * Binds Eam.Issue.InsufficientResources to a wrapper that inherits all of its paths from
 * VmNotDeployed. It overrides only the reported type and the root accessor.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    
    public class InsufficientResources : VmNotDeployed {
        public InsufficientResources(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static InsufficientResources PropertyPath {
            get {
                return new InsufficientResources(MirroredType, "");
            }
        }
        
        private static System.Type MirroredType = typeof(global::Eam.Issue.InsufficientResources);
    }
}
