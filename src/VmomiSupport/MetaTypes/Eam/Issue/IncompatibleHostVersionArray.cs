/*
 * Wraps a path to a collection of IncompatibleHostVersion issue wrappers.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    using VmomiSupport;
    
    public class IncompatibleHostVersionArray : VmomiSupport.PropertyContainer {
        public IncompatibleHostVersionArray(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        /// <summary>
        /// Element paths are _Path plus PropertyContainer.QK of the issue's Key. Passing null
        /// throws NullReferenceException before QK is called.
        /// </summary>
        public IncompatibleHostVersion this[global::Eam.Issue.IncompatibleHostVersion key] {
            get {
                return new IncompatibleHostVersion(this._Provider, this._Path + PropertyContainer.QK(key.Key));
            }
        }
        
        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }
}
