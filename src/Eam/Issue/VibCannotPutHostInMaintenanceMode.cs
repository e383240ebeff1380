/*
 * Serializable issue type under VibIssue, unlike the host issues under VmDeployed. It adds no
 * members and creates instances through a typed NewInstance.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    public class VibCannotPutHostInMaintenanceMode : Eam.Issue.VibIssue {
        
        public static new Eam.Issue.VibCannotPutHostInMaintenanceMode NewInstance() {
            return ((Eam.Issue.VibCannotPutHostInMaintenanceMode)(QuabeVia.DataObject.New(typeof(Eam.Issue.VibCannotPutHostInMaintenanceMode))));
        }
    }
}
