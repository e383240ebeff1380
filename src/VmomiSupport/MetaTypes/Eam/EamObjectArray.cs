/*
 * Property-path container for a collection of EamObject. The indexer picks one element by
 * managed-object key, and Length names the collection's length.
 */
namespace VmomiSupport.MetaTypes.Eam {
    using System;
    
    
    public class EamObjectArray : VmomiSupport.PropertyContainer {
        
        public EamObjectArray(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        public EamObject this[global::Eam.EamObject key] {
            get {
                // The key text from QK goes directly after _Path with no _Resolver, unlike Length.
                return new EamObject(this._Provider, (this._Path + QK(((QuabeVia.ManagedObject)(key)))));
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
