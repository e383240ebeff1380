/*
 * Wraps a path to a collection of MissingAgentIpPool issue wrappers.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    using VmomiSupport;
    
    public class MissingAgentIpPoolArray : VmomiSupport.PropertyContainer {
        public MissingAgentIpPoolArray(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        /// <summary>
        /// The segment is PropertyContainer.QK of key.Key, joined to _Path without _Resolver. A
        /// null key throws NullReferenceException.
        /// </summary>
        public MissingAgentIpPool this[global::Eam.Issue.MissingAgentIpPool key] {
            get {
                return new MissingAgentIpPool(this._Provider, this._Path + PropertyContainer.QK(key.Key));
            }
        }
        
        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }
}
