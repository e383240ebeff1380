/*
 * Serializable VmDeployed subtype with no added members. NewInstance creates it through
 * QuabeVia.DataObject.New and casts to the concrete type.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    public class HostPoweredOff : Eam.Issue.VmDeployed {
        
        public static new Eam.Issue.HostPoweredOff NewInstance() {
            return ((Eam.Issue.HostPoweredOff)(QuabeVia.DataObject.New(typeof(Eam.Issue.HostPoweredOff))));
        }
    }
}
