/*
 * Binds Eam.Issue.VibCannotPutHostInMaintenanceMode to a wrapper derived from VibIssue. It adds no
 * properties, only its own type and an empty-path root.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    
    public class VibCannotPutHostInMaintenanceMode : VibIssue {
        public VibCannotPutHostInMaintenanceMode(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static VibCannotPutHostInMaintenanceMode PropertyPath {
            get {
                return new VibCannotPutHostInMaintenanceMode(MirroredType, "");
            }
        }
        
        private static System.Type MirroredType = typeof(global::Eam.Issue.VibCannotPutHostInMaintenanceMode);
    }
}
