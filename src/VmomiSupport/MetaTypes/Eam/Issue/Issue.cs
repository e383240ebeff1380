/*
 * Meta-type for Eam.Issue.Issue, derived from the DynamicData meta-type, giving paths to the key,
 * description and time fields. IssueArray builds instances of it for single elements.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    
    
    public class Issue : VmomiSupport.MetaTypes.Vmomi.DynamicData {
        
        private static System.Type MirroredType = typeof(global::Eam.Issue.Issue);
        
        public Issue(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static Issue PropertyPath {
            get {
                return new Issue(MirroredType, string.Empty);
            }
        }
        
        public QuabeVia.PropertyPath Key {
            get {
                // Tagged int. IssueArray reads the Key of a real Issue object, not this path, to
                // address elements.
                return new QuabeVia.PropertyPath(this._Provider, ((this._Path + this._Resolver) 
                                + "key"), typeof(int));
            }
        }
        
        public QuabeVia.PropertyPath Description {
            get {
                return new QuabeVia.PropertyPath(this._Provider, ((this._Path + this._Resolver) 
                                + "description"), typeof(string));
            }
        }
        
        public QuabeVia.PropertyPath Time {
            get {
                // Tagged System.DateTime. Each getter returns a new path object built from _Path,
                // _Resolver and the field name.
                return new QuabeVia.PropertyPath(this._Provider, ((this._Path + this._Resolver) 
                                + "time"), typeof(System.DateTime));
            }
        }
    }
}
