/*
 * Wraps a path to a collection of VmWrongResourcePool issue wrappers.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    using VmomiSupport;
    
    public class VmWrongResourcePoolArray : VmomiSupport.PropertyContainer {
        public VmWrongResourcePoolArray(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        /// <summary>
        /// The element path is _Path plus QK of key.Key, with no _Resolver between them. A null key
        /// throws NullReferenceException before QK runs.
        /// </summary>
        public VmWrongResourcePool this[global::Eam.Issue.VmWrongResourcePool key] {
            get {
                return new VmWrongResourcePool(this._Provider, this._Path + PropertyContainer.QK(key.Key));
            }
        }
        
        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }
}
