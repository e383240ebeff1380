/*
 * EamFault meta-type for Eam.Fault.InvalidUrl with five leaf paths. Each leaf is built fresh per
 * call from _Path, _Resolver and a field name, and is tagged with the .NET type of the value it
 * names.
 */
namespace VmomiSupport.MetaTypes.Eam.Fault {
    using System;
    
    
    public class InvalidUrl : EamFault {
        
        private static System.Type MirroredType = typeof(global::Eam.Fault.InvalidUrl);
        
        public InvalidUrl(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static InvalidUrl PropertyPath {
            get {
                return new InvalidUrl(MirroredType, string.Empty);
            }
        }
        
        /// <summary>
        /// Built anew on each access, so the returned path object is never shared between callers.
        /// </summary>
        public QuabeVia.PropertyPath Url {
            get {
                return new QuabeVia.PropertyPath(this._Provider, ((this._Path + this._Resolver) 
                                + "url"), typeof(string));
            }
        }
        
        /// <summary>
        /// MalformedUrl, UnknownHost and ConnectionRefused are tagged bool, while Url is tagged
        /// string.
        /// </summary>
        public QuabeVia.PropertyPath MalformedUrl {
            get {
                return new QuabeVia.PropertyPath(this._Provider, ((this._Path + this._Resolver) 
                                + "malformedUrl"), typeof(bool));
            }
        }
        
        public QuabeVia.PropertyPath UnknownHost {
            get {
                return new QuabeVia.PropertyPath(this._Provider, ((this._Path + this._Resolver) 
                                + "unknownHost"), typeof(bool));
            }
        }
        
        public QuabeVia.PropertyPath ConnectionRefused {
            get {
                return new QuabeVia.PropertyPath(this._Provider, ((this._Path + this._Resolver) 
                                + "connectionRefused"), typeof(bool));
            }
        }
        
        public QuabeVia.PropertyPath ResponseCode {
            get {
                // The only leaf here tagged with a nullable type, Nullable<int>.
                return new QuabeVia.PropertyPath(this._Provider, ((this._Path + this._Resolver) 
                                + "responseCode"), typeof(System.Nullable<int>));
            }
        }
    }
}
