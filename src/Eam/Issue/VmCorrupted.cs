/*
 * VmIssue subtype carrying an optional MissingFile string, kept in a protected field behind a
 * plain property, plus a typed NewInstance factory.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    public class VmCorrupted : Eam.Issue.VmIssue {
        
        protected string mMissingFile;
        
        public static new Eam.Issue.VmCorrupted NewInstance() {
            return ((Eam.Issue.VmCorrupted)(QuabeVia.DataObject.New(typeof(Eam.Issue.VmCorrupted))));
        }
        
        [QuabeVia.OptionalAttribute()]
        [QuabeVia.FilteredAsAttribute("missingFile")]
        public string MissingFile {
            get {
                return this.mMissingFile;
            }
            set {
                // Any string, including null or empty, is stored unchanged.
                this.mMissingFile = value;
            }
        }
    }
}
