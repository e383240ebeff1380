/*
 * Wraps a path to a collection of VmPoweredOn issue wrappers.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    using VmomiSupport;
    
    public class VmPoweredOnArray : VmomiSupport.PropertyContainer {
        public VmPoweredOnArray(System.Type pt, string pp) : 
                base(pt, pp) {
        }

        /// <summary>
        /// The path is _Path followed by QK of the issue's Key, with no _Resolver. A null key
        /// throws NullReferenceException.
        /// </summary>
        public VmPoweredOn this[global::Eam.Issue.VmPoweredOn key] {
            get {
                return new VmPoweredOn(this._Provider, this._Path + PropertyContainer.QK(key.Key));
            }
        }
        
        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }
}
