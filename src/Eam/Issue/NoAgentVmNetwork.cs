/*
 * Serializable VmNotDeployed subtype with no added data, which NoCustomAgentVmNetwork builds on.
 * NewInstance casts the object created by QuabeVia.DataObject.New.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    public class NoAgentVmNetwork : Eam.Issue.VmNotDeployed {
        
        public static new Eam.Issue.NoAgentVmNetwork NewInstance() {
            return ((Eam.Issue.NoAgentVmNetwork)(QuabeVia.DataObject.New(typeof(Eam.Issue.NoAgentVmNetwork))));
        }
    }
}
