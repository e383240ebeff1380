/*
 * Wraps a path to a collection of CannotAccessAgentVib issue wrappers.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    using VmomiSupport;
    
    public class CannotAccessAgentVibArray : VmomiSupport.PropertyContainer {
        public CannotAccessAgentVibArray(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        /// <summary>
        /// Appends QK of key.Key directly to _Path, with no _Resolver between them. A null key
        /// fails with NullReferenceException when Key is read.
        /// </summary>
        public CannotAccessAgentVib this[global::Eam.Issue.CannotAccessAgentVib key] {
            get {
                return new CannotAccessAgentVib(this._Provider, this._Path + PropertyContainer.QK(key.Key));
            }
        }
        
        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }
}
