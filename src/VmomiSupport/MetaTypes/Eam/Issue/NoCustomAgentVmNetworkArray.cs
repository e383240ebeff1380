/*
 * Wraps a path to a collection of NoCustomAgentVmNetwork issue wrappers.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    using VmomiSupport;
    
    public class NoCustomAgentVmNetworkArray : VmomiSupport.PropertyContainer {
        public NoCustomAgentVmNetworkArray(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        /// <summary>
        /// Appends QK of key.Key directly after _Path, with no _Resolver between them. A null key
        /// throws NullReferenceException when Key is read.
        /// </summary>
        public NoCustomAgentVmNetwork this[global::Eam.Issue.NoCustomAgentVmNetwork key] {
            get {
                return new NoCustomAgentVmNetwork(this._Provider, this._Path + PropertyContainer.QK(key.Key));
            }
        }
        
        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }
}
