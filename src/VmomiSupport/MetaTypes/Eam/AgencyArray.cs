/*
 * Wraps a path to a collection of Eam.Agency objects. The indexer appends PropertyContainer.QK of
 * the whole key straight after _Path, with no _Resolver between them. Length uses the resolver
 * form and gives no value type.
 */
namespace VmomiSupport.MetaTypes.Eam {
    using System;
    using QuabeVia;
    using VmomiSupport;
    
    public class AgencyArray : VmomiSupport.PropertyContainer {
        public AgencyArray(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        public Agency this[global::Eam.Agency key] {
            get {
                return new Agency(this._Provider, this._Path + PropertyContainer.QK(key));
            }
        }
        
        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }
}
