/*
 * Wraps a path to a collection of OvfInvalidFormat issue wrappers.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    using VmomiSupport;
    
    public class OvfInvalidFormatArray : VmomiSupport.PropertyContainer {
        public OvfInvalidFormatArray(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        /// <summary>
        /// Uses QK of the issue's Key as the segment appended to _Path. A null key throws
        /// NullReferenceException.
        /// </summary>
        public OvfInvalidFormat this[global::Eam.Issue.OvfInvalidFormat key] {
            get {
                return new OvfInvalidFormat(this._Provider, this._Path + PropertyContainer.QK(key.Key));
            }
        }
        
        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }
}
