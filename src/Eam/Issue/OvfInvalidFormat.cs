/*
 * Adds to VmNotDeployed an Error property holding a list of method faults, marked Optional and
 * FilteredAs error, and a typed NewInstance factory.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    public class OvfInvalidFormat : Eam.Issue.VmNotDeployed {
        
        protected QuabeVia.MethodFaultArray mError;
        
        public static new Eam.Issue.OvfInvalidFormat NewInstance() {
            return ((Eam.Issue.OvfInvalidFormat)(QuabeVia.DataObject.New(typeof(Eam.Issue.OvfInvalidFormat))));
        }
        
        [QuabeVia.FilteredAsAttribute("error")]
        [QuabeVia.OptionalAttribute()]
        public QuabeVia.MethodFaultArray Error {
            get {
                return this.mError;
            }
            set {
                // Accepts any value, null included, because the setter does no checks.
                this.mError = value;
            }
        }
    }
}
