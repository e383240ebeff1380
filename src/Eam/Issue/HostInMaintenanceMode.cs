/*
 * Declares a serializable issue type derived from VmDeployed that adds no data and offers a typed
 * NewInstance factory.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    public class HostInMaintenanceMode : Eam.Issue.VmDeployed {
        
        public static new Eam.Issue.HostInMaintenanceMode NewInstance() {
            return ((Eam.Issue.HostInMaintenanceMode)(QuabeVia.DataObject.New(typeof(Eam.Issue.HostInMaintenanceMode))));
        }
    }
}
