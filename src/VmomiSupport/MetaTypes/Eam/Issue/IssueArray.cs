/*
 * Property-path container for a list of issues. The indexer addresses one element by the issue's
 * Key, and Length names the list length.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    
    
    public class IssueArray : VmomiSupport.PropertyContainer {
        
        public IssueArray(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        public Issue this[global::Eam.Issue.Issue key] {
            get {
                // key.Key is read directly, so a null key throws NullReferenceException.
                return new Issue(this._Provider, (this._Path + QK(key.Key)));
            }
        }
        
        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, ((this._Path + this._Resolver) 
                                + "length"));
            }
        }
    }
}
