/*
 * Serializable issue type deriving from VmNotDeployed, with no fields of its own and a NewInstance
 * factory that casts the created object.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    public class NoAgentVmDatastore : Eam.Issue.VmNotDeployed {
        
        public static new Eam.Issue.NoAgentVmDatastore NewInstance() {
            return ((Eam.Issue.NoAgentVmDatastore)(QuabeVia.DataObject.New(typeof(Eam.Issue.NoAgentVmDatastore))));
        }
    }
}
