/*
 * Builds property-path objects for Eam.EamObject and its RuntimeInfo, and looks up the Resolve,
 * ResolveAll and QueryIssue method names once in the static constructor. Static PropertyPath
 * getters give a root constructed with an empty path string. Each instance getter joins the
 * current path, _Resolver and a field name into a new path object.
 */
namespace VmomiSupport.MetaTypes.Eam {
    using System;
    
    
    public class EamObject : VmomiSupport.PropertyContainer {
        
        /// <summary>
        /// The type this meta-type mirrors. GetMyType returns it, and the static constructor also
        /// builds its MethodNameProvider from it.
        /// </summary>
        private static System.Type MirroredType = typeof(global::Eam.EamObject);
        
        public static readonly QuabeVia.MethodName Resolve;
        
        public static readonly QuabeVia.MethodName ResolveAll;
        
        public static readonly QuabeVia.MethodName QueryIssue;
        
        public EamObject(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static EamObject PropertyPath {
            get {
                return new EamObject(MirroredType, string.Empty);
            }
        }
        
        /// <summary>
        /// Runs once before first use of the class. Each lookup passes a PascalCase and a camelCase
        /// method name to the provider, and the result is kept in a readonly field.
        /// </summary>
        static EamObject() {
            MirroredType = typeof(global::Eam.EamObject);
            Resolve = null;
            ResolveAll = null;
            QueryIssue = null;
            QuabeVia.MethodNameProvider methodNameProvider = new QuabeVia.MethodNameProvider(MirroredType);
            Resolve = methodNameProvider["Resolve", "resolve"];
            ResolveAll = methodNameProvider["ResolveAll", "resolveAll"];
            QueryIssue = methodNameProvider["QueryIssue", "queryIssue"];
        }
        
        public class RuntimeInfo : VmomiSupport.MetaTypes.Vmomi.DynamicData {
            
            private static System.Type MirroredType = typeof(global::Eam.EamObject.RuntimeInfo);
            
            public RuntimeInfo(System.Type pt, string pp) : 
                    base(pt, pp) {
            }
            
            protected override System.Type GetMyType() {
                return MirroredType;
            }
            
            public static EamObject.RuntimeInfo PropertyPath {
                get {
                    return new EamObject.RuntimeInfo(MirroredType, string.Empty);
                }
            }
            
            /// <summary>
            /// Each call builds a fresh path of _Path, then _Resolver, then status, typed as
            /// string. The root from RuntimeInfo.PropertyPath is constructed with an empty path
            /// string.
            /// </summary>
            public QuabeVia.PropertyPath Status_ {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, ((this._Path + this._Resolver) 
                                    + "status"), typeof(string));
                }
            }
            
            /// <summary>
            /// Returns a container instead of a leaf, so callers can pick one issue through
            /// IssueArray's key indexer.
            /// </summary>
            public VmomiSupport.MetaTypes.Eam.Issue.IssueArray Issue {
                get {
                    return new VmomiSupport.MetaTypes.Eam.Issue.IssueArray(this._Provider, (this._Path + this._Resolver) 
                                + "issue");
                }
            }
            
            public QuabeVia.PropertyPath GoalState_ {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, ((this._Path + this._Resolver) 
                                    + "goalState"), typeof(string));
                }
            }
            
            /// <summary>
            /// Wraps the entity path in an EamObject, so getters can keep chaining from the outer
            /// meta-type.
            /// </summary>
            public EamObject Entity {
                get {
                    return new EamObject(this._Provider, ((this._Path + this._Resolver) 
                                    + "entity"));
                }
            }
        }
    }
}
