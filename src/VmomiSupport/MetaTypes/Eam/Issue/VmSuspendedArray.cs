/*
 * Wraps a path to a collection of VmSuspended issue wrappers.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    using VmomiSupport;
    
    public class VmSuspendedArray : VmomiSupport.PropertyContainer {
        public VmSuspendedArray(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        /// <summary>
        /// Appends PropertyContainer.QK of key.Key directly to _Path. A null key throws
        /// NullReferenceException when Key is read.
        /// </summary>
        public VmSuspended this[global::Eam.Issue.VmSuspended key] {
            get {
                return new VmSuspended(this._Provider, this._Path + PropertyContainer.QK(key.Key));
            }
        }
        
        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }
}
