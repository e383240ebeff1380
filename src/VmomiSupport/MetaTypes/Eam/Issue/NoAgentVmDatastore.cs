/*
 * Binds Eam.Issue.NoAgentVmDatastore to a wrapper that adds nothing to VmNotDeployed apart from
 * its own type and root accessor.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    
    public class NoAgentVmDatastore : VmNotDeployed {
        public NoAgentVmDatastore(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static NoAgentVmDatastore PropertyPath {
            get {
                return new NoAgentVmDatastore(MirroredType, "");
            }
        }
        
        private static System.Type MirroredType = typeof(global::Eam.Issue.NoAgentVmDatastore);
    }
}
