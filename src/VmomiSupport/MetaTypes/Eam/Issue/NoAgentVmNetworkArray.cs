/*
 * Wraps a path to a collection of NoAgentVmNetwork issue wrappers.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    using VmomiSupport;
    
    public class NoAgentVmNetworkArray : VmomiSupport.PropertyContainer {
        public NoAgentVmNetworkArray(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        /// <summary>
        /// The path is _Path plus QK of key.Key, with no _Resolver. Reading Key from a null key
        /// throws NullReferenceException.
        /// </summary>
        public NoAgentVmNetwork this[global::Eam.Issue.NoAgentVmNetwork key] {
            get {
                return new NoAgentVmNetwork(this._Provider, this._Path + PropertyContainer.QK(key.Key));
            }
        }
        
        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }
}
