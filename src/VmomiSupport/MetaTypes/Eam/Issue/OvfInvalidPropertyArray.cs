/*
 * Wraps a path to a collection of OvfInvalidProperty issue wrappers.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    using VmomiSupport;
    
    public class OvfInvalidPropertyArray : VmomiSupport.PropertyContainer {
        public OvfInvalidPropertyArray(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        /// <summary>
        /// The segment comes from PropertyContainer.QK of key.Key, with no _Resolver before it. A
        /// null key throws NullReferenceException.
        /// </summary>
        public OvfInvalidProperty this[global::Eam.Issue.OvfInvalidProperty key] {
            get {
                return new OvfInvalidProperty(this._Provider, this._Path + PropertyContainer.QK(key.Key));
            }
        }
        
        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }
}
