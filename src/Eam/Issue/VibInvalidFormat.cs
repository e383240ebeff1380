/*
 * Serializable issue type derived from VibNotInstalled, with no members of its own and a
 * NewInstance that casts the object QuabeVia.DataObject.New creates.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    public class VibInvalidFormat : Eam.Issue.VibNotInstalled {
        
        public static new Eam.Issue.VibInvalidFormat NewInstance() {
            return ((Eam.Issue.VibInvalidFormat)(QuabeVia.DataObject.New(typeof(Eam.Issue.VibInvalidFormat))));
        }
    }
}
