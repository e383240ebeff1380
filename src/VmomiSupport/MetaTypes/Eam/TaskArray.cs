/*
 * Property-path container for a collection of Task. The indexer addresses one element by its
 * managed-object key through QK, and Length names the collection length.
 */
namespace VmomiSupport.MetaTypes.Eam {
    using System;
    
    
    public class TaskArray : VmomiSupport.PropertyContainer {
        
        public TaskArray(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        public Task this[global::Eam.Task key] {
            get {
                return new Task(this._Provider, (this._Path + QK(((QuabeVia.ManagedObject)(key)))));
            }
        }
        
        public QuabeVia.PropertyPath Length {
            get {
                // Unlike the element paths, Length passes no value type to PropertyPath.
                return new QuabeVia.PropertyPath(this._Provider, ((this._Path + this._Resolver) 
                                + "length"));
            }
        }
    }
}
