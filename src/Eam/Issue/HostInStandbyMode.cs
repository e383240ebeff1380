/*
 * Defines a serializable issue type under VmDeployed with no fields of its own, plus a NewInstance
 * that casts QuabeVia.DataObject.New's result.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    public class HostInStandbyMode : Eam.Issue.VmDeployed {
        
        public static new Eam.Issue.HostInStandbyMode NewInstance() {
            return ((Eam.Issue.HostInStandbyMode)(QuabeVia.DataObject.New(typeof(Eam.Issue.HostInStandbyMode))));
        }
    }
}
