/*
 * Ties Eam.Issue.IncompatibleHostVersion to a path wrapper that adds no properties to
 * VmNotDeployed. Only GetMyType and the empty-path PropertyPath root differ from the base.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    
    public class IncompatibleHostVersion : VmNotDeployed {
        public IncompatibleHostVersion(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static IncompatibleHostVersion PropertyPath {
            get {
                return new IncompatibleHostVersion(MirroredType, "");
            }
        }
        
        private static System.Type MirroredType = typeof(global::Eam.Issue.IncompatibleHostVersion);
    }
}
