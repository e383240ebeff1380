/*
 * Wraps a path to a collection of VmWrongFolder issue wrappers.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    using VmomiSupport;
    
    public class VmWrongFolderArray : VmomiSupport.PropertyContainer {
        public VmWrongFolderArray(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        /// <summary>
        /// Uses QK of the issue's Key as the segment joined to _Path without _Resolver. A null key
        /// throws NullReferenceException.
        /// </summary>
        public VmWrongFolder this[global::Eam.Issue.VmWrongFolder key] {
            get {
                return new VmWrongFolder(this._Provider, this._Path + PropertyContainer.QK(key.Key));
            }
        }
        
        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }
}
