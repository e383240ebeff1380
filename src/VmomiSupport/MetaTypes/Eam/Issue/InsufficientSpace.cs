/*
 * Binds Eam.Issue.InsufficientSpace to a wrapper with no properties beyond those of VmNotDeployed.
 * Only GetMyType and the root accessor are its own.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    
    public class InsufficientSpace : VmNotDeployed {
        public InsufficientSpace(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static InsufficientSpace PropertyPath {
            get {
                return new InsufficientSpace(MirroredType, "");
            }
        }
        
        private static System.Type MirroredType = typeof(global::Eam.Issue.InsufficientSpace);
    }
}
