/*
 * Binds Eam.Issue.VmSuspended to a wrapper derived from VmIssue. Only its type and its empty-path
 * root are its own.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    
    public class VmSuspended : VmIssue {
        public VmSuspended(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static VmSuspended PropertyPath {
            get {
                return new VmSuspended(MirroredType, "");
            }
        }
        
        private static System.Type MirroredType = typeof(global::Eam.Issue.VmSuspended);
    }
}
