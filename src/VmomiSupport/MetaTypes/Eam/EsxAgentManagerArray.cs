/*
 * Wraps a path to a collection of Eam.EsxAgentManager objects. Indexing appends
 * PropertyContainer.QK of the whole key directly to _Path. Length appends _Resolver and "length"
 * and records no value type.
 */
namespace VmomiSupport.MetaTypes.Eam {
    using System;
    using QuabeVia;
    using VmomiSupport;
    
    public class EsxAgentManagerArray : VmomiSupport.PropertyContainer {
        public EsxAgentManagerArray(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        public EsxAgentManager this[global::Eam.EsxAgentManager key] {
            get {
                return new EsxAgentManager(this._Provider, this._Path + PropertyContainer.QK(key));
            }
        }
        
        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }
}
