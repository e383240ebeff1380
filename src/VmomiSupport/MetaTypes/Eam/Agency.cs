/*
 * Builds typed property paths and method-name handles for the mirrored Eam.Agency type and for its
 * nested ConfigInfo, Scope and ComputeResourceScope data types. Each navigation property creates a
 * new wrapper. The wrapper's path is the parent's _Path, then _Resolver, then a fixed lower-camel
 * name, so chaining Config and then Scope extends one path a step at a time. The static
 * PropertyPath accessor supplies a root with an empty path, and GetMyType ties each wrapper to the
 * Eam type it mirrors. The static constructor fills the method-name handles before the type is
 * first used.
 */
namespace VmomiSupport.MetaTypes.Eam {
    using System;
    using QuabeVia;
    using VmomiSupport.MetaTypes.Vmomi;
    
    public class Agency : EamObject {
        /// <summary>
        /// The null initializer is only a placeholder. Field initializers run before the static
        /// constructor body, and the static constructor overwrites this field and every handle
        /// below, so any outside read sees what the provider returned.
        /// </summary>
        public static readonly QuabeVia.MethodName Resolve = null;
        
        public static readonly QuabeVia.MethodName ResolveAll = null;
        
        public static readonly QuabeVia.MethodName QueryIssue = null;
        
        public static readonly QuabeVia.MethodName QuerySolutionId = null;
        
        public static readonly QuabeVia.MethodName QueryConfig = null;
        
        public static readonly QuabeVia.MethodName Update = null;
        
        public static readonly QuabeVia.MethodName QueryRuntime = null;
        
        public static readonly QuabeVia.MethodName QueryAgent = null;
        
        public static readonly QuabeVia.MethodName Enable = null;
        
        public static readonly QuabeVia.MethodName Disable = null;
        
        public static readonly QuabeVia.MethodName Uninstall = null;
        
        public static readonly QuabeVia.MethodName DestroyAgency = null;
        
        public static readonly QuabeVia.MethodName GetSolutionId = null;
        
        public static readonly QuabeVia.MethodName GetConfig = null;
        
        public static readonly QuabeVia.MethodName GetRuntime = null;
        
        public static readonly QuabeVia.MethodName GetAgent = null;

        /// <summary>
        /// Declared after the handles but still set before the static constructor runs, because
        /// static field initializers execute in textual order ahead of the constructor body. The
        /// MethodNameProvider built below depends on this field already being set.
        /// </summary>
        private static System.Type MirroredType = typeof(global::Eam.Agency);
        
        /// <summary>
        /// pt and pp pass straight to EamObject. The navigation properties and AgencyArray call
        /// this with their own _Provider as pt and an extended path string as pp.
        /// </summary>
        public Agency(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        /// <summary>
        /// Returns the static mirrored type rather than anything taken from pt, so every Agency
        /// wrapper reports Eam.Agency whatever path it carries.
        /// </summary>
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        /// <summary>
        /// Each read builds a new root wrapper from MirroredType and an empty path. Nothing is
        /// cached, so two reads give two separate objects.
        /// </summary>
        public static Agency PropertyPath {
            get {
                return new Agency(MirroredType, "");
            }
        }
        
        static Agency() {
            // The provider is created from MirroredType, which its initializer has already set by
            // the time this body runs.
            QuabeVia.MethodNameProvider mnp = new QuabeVia.MethodNameProvider(MirroredType);
            // Each lookup passes two spellings of one name, an upper-camel form first and a
            // lower-camel form second.
            Resolve = mnp["Resolve", "resolve"];
            ResolveAll = mnp["ResolveAll", "resolveAll"];
            QueryIssue = mnp["QueryIssue", "queryIssue"];
            QuerySolutionId = mnp["QuerySolutionId", "querySolutionId"];
            QueryConfig = mnp["QueryConfig", "queryConfig"];
            Update = mnp["Update", "update"];
            QueryRuntime = mnp["QueryRuntime", "queryRuntime"];
            QueryAgent = mnp["QueryAgent", "queryAgent"];
            Enable = mnp["Enable", "enable"];
            Disable = mnp["Disable", "disable"];
            Uninstall = mnp["Uninstall", "uninstall"];
            DestroyAgency = mnp["DestroyAgency", "destroyAgency"];
            // The Get* lookups from here on pass the same spelling in both positions, unlike the
            // pairs above.
            GetSolutionId = mnp["GetSolutionId", "GetSolutionId"];
            GetConfig = mnp["GetConfig", "GetConfig"];
            GetRuntime = mnp["GetRuntime", "GetRuntime"];
            GetAgent = mnp["GetAgent", "GetAgent"];
        }

        /// <summary>
        /// A leaf path: the third argument records string as the value type, and nothing further
        /// can be navigated from it.
        /// </summary>
        public QuabeVia.PropertyPath SolutionId {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "solutionId", typeof(string));
            }
        }
        
        /// <summary>
        /// Returns a navigable wrapper instead of a leaf, so callers can keep extending the path,
        /// for example through Config and then Scope.
        /// </summary>
        public Agency.ConfigInfo Config {
            get {
                return new Agency.ConfigInfo(this._Provider, this._Path + this._Resolver + "config");
            }
        }
        
        /// <summary>
        /// The runtime path is typed by RuntimeInfo, which is nested in the EamObject base rather
        /// than in Agency.
        /// </summary>
        public EamObject.RuntimeInfo Runtime {
            get {
                return new EamObject.RuntimeInfo(this._Provider, this._Path + this._Resolver + "runtime");
            }
        }
        
        /// <summary>
        /// The agent collection is wrapped as AgentArray rather than exposed as a typed leaf path.
        /// </summary>
        public AgentArray Agent {
            get {
                return new AgentArray(this._Provider, this._Path + this._Resolver + "agent");
            }
        }
        
        /// <summary>
        /// Inside this class, MirroredType names its own private field, which hides
        /// Agency.MirroredType. That is why GetMyType reports Eam.Agency.ConfigInfo; without the
        /// field, the name would bind to the outer Eam.Agency type.
        /// </summary>
        public class ConfigInfo : VmomiSupport.MetaTypes.Vmomi.DynamicData {
            public ConfigInfo(System.Type pt, string pp) : 
                    base(pt, pp) {
            }
            
            protected override System.Type GetMyType() {
                return MirroredType;
            }
            
            public static Agency.ConfigInfo PropertyPath {
                get {
                    return new Agency.ConfigInfo(MirroredType, "");
                }
            }
            
            /// <summary>
            /// Typed as a whole Eam.Agent.ConfigInfoArray leaf, so individual agent configurations
            /// are not navigable from this path.
            /// </summary>
            public QuabeVia.PropertyPath AgentConfig {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "agentConfig", typeof(global::Eam.Agent.ConfigInfoArray));
                }
            }
            
            /// <summary>
            /// The return type is written Agency.Scope because the property has the same name as
            /// the nested class.
            /// </summary>
            public Agency.Scope Scope {
                get {
                    return new Agency.Scope(this._Provider, this._Path + this._Resolver + "scope");
                }
            }
            
            /// <summary>
            /// This flag and the next two are recorded as Nullable&lt;bool&gt;, so the value type
            /// allows an unset state as well as true and false.
            /// </summary>
            public QuabeVia.PropertyPath ManuallyMarkAgentVmAvailableAfterProvisioning {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "manuallyMarkAgentVmAvailableAfterProvisioning", typeof(System.Nullable<bool>));
                }
            }
            
            public QuabeVia.PropertyPath ManuallyMarkAgentVmAvailableAfterPowerOn {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "manuallyMarkAgentVmAvailableAfterPowerOn", typeof(System.Nullable<bool>));
                }
            }
            
            public QuabeVia.PropertyPath OptimizedDeploymentEnabled {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "optimizedDeploymentEnabled", typeof(System.Nullable<bool>));
                }
            }
            
            public QuabeVia.PropertyPath AgentName {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "agentName", typeof(string));
                }
            }
            
            public QuabeVia.PropertyPath AgencyName {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "agencyName", typeof(string));
                }
            }
            
            private static System.Type MirroredType = typeof(global::Eam.Agency.ConfigInfo);
        }
        
        /// <summary>
        /// Adds no properties of its own; it carries the Eam.Agency.Scope type and serves as the
        /// base of ComputeResourceScope.
        /// </summary>
        public class Scope : VmomiSupport.MetaTypes.Vmomi.DynamicData {
            public Scope(System.Type pt, string pp) : 
                    base(pt, pp) {
            }
            
            protected override System.Type GetMyType() {
                return MirroredType;
            }
            
            public static Agency.Scope PropertyPath {
                get {
                    return new Agency.Scope(MirroredType, "");
                }
            }

            private static System.Type MirroredType = typeof(global::Eam.Agency.Scope);
        }
        
        /// <summary>
        /// Derives from Agency.Scope, so it is a subtype of the type that ConfigInfo.Scope returns.
        /// </summary>
        public class ComputeResourceScope : Agency.Scope {
            public ComputeResourceScope(System.Type pt, string pp) : 
                    base(pt, pp) {
            }
            
            /// <summary>
            /// Overrides the Scope override again, so the reported type is
            /// Eam.Agency.ComputeResourceScope, not the base scope type.
            /// </summary>
            protected override System.Type GetMyType() {
                return MirroredType;
            }
            
            public static Agency.ComputeResourceScope PropertyPath {
                get {
                    return new Agency.ComputeResourceScope(MirroredType, "");
                }
            }
            
            /// <summary>
            /// Extends the scope path with "computeResource" and wraps the result as a
            /// ComputeResourceArray.
            /// </summary>
            public VmomiSupport.MetaTypes.Vmomi.ComputeResourceArray ComputeResource {
                get {
                    return new VmomiSupport.MetaTypes.Vmomi.ComputeResourceArray(this._Provider, this._Path + this._Resolver + "computeResource");
                }
            }

            private static System.Type MirroredType = typeof(global::Eam.Agency.ComputeResourceScope);
        }
    }
}
