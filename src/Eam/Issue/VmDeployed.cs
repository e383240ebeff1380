/*
 * Serializable VmIssue subtype that HostInMaintenanceMode, HostInStandbyMode and HostPoweredOff
 * extend. It adds no members besides a typed NewInstance.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    public class VmDeployed : Eam.Issue.VmIssue {
        
        public static new Eam.Issue.VmDeployed NewInstance() {
            return ((Eam.Issue.VmDeployed)(QuabeVia.DataObject.New(typeof(Eam.Issue.VmDeployed))));
        }
    }
}
