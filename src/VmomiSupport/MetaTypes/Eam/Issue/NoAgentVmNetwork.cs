/*
 * Binds Eam.Issue.NoAgentVmNetwork to a wrapper with only its own type and root accessor.
 * NoCustomAgentVmNetwork builds on it.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    
    public class NoAgentVmNetwork : VmNotDeployed {
        public NoAgentVmNetwork(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static NoAgentVmNetwork PropertyPath {
            get {
                return new NoAgentVmNetwork(MirroredType, "");
            }
        }
        
        private static System.Type MirroredType = typeof(global::Eam.Issue.NoAgentVmNetwork);
    }
}
