/*
 * Issue type derived straight from VmIssue, not from VmNotDeployed as OvfInvalidFormat is. It
 * carries an optional Error list of method faults and a typed factory.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    public class OvfInvalidProperty : Eam.Issue.VmIssue {
        
        protected QuabeVia.MethodFaultArray mError;
        
        public static new Eam.Issue.OvfInvalidProperty NewInstance() {
            return ((Eam.Issue.OvfInvalidProperty)(QuabeVia.DataObject.New(typeof(Eam.Issue.OvfInvalidProperty))));
        }
        
        [QuabeVia.FilteredAsAttribute("error")]
        [QuabeVia.OptionalAttribute()]
        public QuabeVia.MethodFaultArray Error {
            get {
                return this.mError;
            }
            set {
                // Stores the reference as given, with no copy or validation here.
                this.mError = value;
            }
        }
    }
}
