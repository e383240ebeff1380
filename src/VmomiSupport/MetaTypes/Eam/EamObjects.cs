/*
 * Builds typed property paths over the agent data model, where each wrapper holds a provider and a
 * path string. Every named property getter returns a fresh wrapper whose path is the parent path,
 * then the inherited _Resolver string, then a fixed lower-camel segment. Chains start from a
 * static PropertyPath root with an empty path. They descend through Runtime, Config,
 * OvfEnvironment and OvfProperty_ to QuabeVia.PropertyPath leaves that carry a value type. Array
 * containers instead append a QK-formatted key segment. No shown getter changes its source object,
 * so an intermediate wrapper can be reused to branch several paths.
 */
namespace VmomiSupport.MetaTypes.Eam {
    public class Agent : EamObject {
        /// <summary>
        /// Private and static, so each wrapper class in this file has its own copy; GetMyType and
        /// the PropertyPath root both read it.
        /// </summary>
        private static System.Type MirroredType = typeof(global::Eam.Agent);

        /// <summary>
        /// Parents pass their own _Provider as pt and the extended path as pp, while the root
        /// passes MirroredType and an empty path.
        /// </summary>
        public Agent(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        /// <summary>
        /// A new root is built on every call, so Agent.PropertyPath.Config.VibUrl yields "" +
        /// _Resolver + "config" + _Resolver + "vibUrl".
        /// </summary>
        public static Agent PropertyPath {
            get {
                return new Agent(MirroredType, "");
            }
        }

        /// <summary>
        /// Method-name handles, readonly, so they are filled only by the static constructor below.
        /// </summary>
        public readonly static QuabeVia.MethodName Resolve;
        public readonly static QuabeVia.MethodName ResolveAll;
        public readonly static QuabeVia.MethodName QueryIssue;
        public readonly static QuabeVia.MethodName QueryRuntime;
        public readonly static QuabeVia.MethodName MarkAsAvailable;
        public readonly static QuabeVia.MethodName QueryConfig;
        public readonly static QuabeVia.MethodName GetRuntime;
        public readonly static QuabeVia.MethodName GetConfig;
        
        /// <summary>
        /// Runs once before Agent is first used; if building the provider or any lookup throws, the
        /// runtime raises TypeInitializationException and Agent stays unusable.
        /// </summary>
        static Agent() {
            Resolve = null;
            ResolveAll = null;
            QueryIssue = null;
            QueryRuntime = null;
            MarkAsAvailable = null;
            QueryConfig = null;
            GetRuntime = null;
            GetConfig = null;
            
            // The provider is keyed on the mirrored type, and each lookup passes two spellings;
            // the last two pass the same spelling twice.
            QuabeVia.MethodNameProvider provider = new QuabeVia.MethodNameProvider(MirroredType);
            Resolve = provider["Resolve", "resolve"];
            ResolveAll = provider["ResolveAll", "resolveAll"];
            QueryIssue = provider["QueryIssue", "queryIssue"];
            QueryRuntime = provider["QueryRuntime", "queryRuntime"];
            MarkAsAvailable = provider["MarkAsAvailable", "markAsAvailable"];
            QueryConfig = provider["QueryConfig", "queryConfig"];
            GetRuntime = provider["GetRuntime", "GetRuntime"];
            GetConfig = provider["GetConfig", "GetConfig"];

        }


        /// <summary>
        /// Keeps this object's _Provider and appends the runtime segment, so getters on the result
        /// extend this path instead of starting over.
        /// </summary>
        public RuntimeInfo Runtime {
            get {
                return new RuntimeInfo(this._Provider, this._Path + this._Resolver + "runtime");
            }
        }

        public ConfigInfo Config {
            get {
                return new ConfigInfo(this._Provider, this._Path + this._Resolver + "config");
            }
        }

        /// <summary>
        /// Extends EamObject.RuntimeInfo, so paths defined there stay reachable beside the leaves
        /// below, while GetMyType reports global::Eam.Agent.RuntimeInfo.
        /// </summary>
        public class RuntimeInfo : EamObject.RuntimeInfo {
            private static System.Type MirroredType = typeof(global::Eam.Agent.RuntimeInfo);
            public RuntimeInfo(System.Type pt, string pp) : base(pt, pp) {
            }

            protected override System.Type GetMyType() {
                return MirroredType;
            }

            public static RuntimeInfo PropertyPath {
                get {
                    return new RuntimeInfo(MirroredType, "");
                }
            }

            /// <summary>
            /// Leaf paths pass their declared value type as the third argument; here it is
            /// global::Vmomi.VirtualMachine.PowerState.
            /// </summary>
            public QuabeVia.PropertyPath VmPowerState {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmPowerState", typeof(global::Vmomi.VirtualMachine.PowerState));
                }
            }

            public QuabeVia.PropertyPath ReceivingHeartBeat {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "receivingHeartBeat", typeof(bool));
                }
            }

            /// <summary>
            /// References return Vmomi wrappers instead of leaves, so a chain such as Runtime.Host
            /// can continue into the host's own getters.
            /// </summary>
            public VmomiSupport.MetaTypes.Vmomi.HostSystem Host {
                get {
                    return new VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "host");
                }
            }

            public VmomiSupport.MetaTypes.Vmomi.VirtualMachine Vm {
                get {
                    return new VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "vm");
                }
            }

            public QuabeVia.PropertyPath VmIp {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmIp", typeof(string));
                }
            }

            public QuabeVia.PropertyPath VmName {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmName", typeof(string));
                }
            }

            public VmomiSupport.MetaTypes.Vmomi.ResourcePool EsxAgentResourcePool {
                get {
                    return new VmomiSupport.MetaTypes.Vmomi.ResourcePool(this._Provider, this._Path + this._Resolver + "esxAgentResourcePool");
                }
            }

            public VmomiSupport.MetaTypes.Vmomi.Folder EsxAgentFolder {
                get {
                    return new VmomiSupport.MetaTypes.Vmomi.Folder(this._Provider, this._Path + this._Resolver + "esxAgentFolder");
                }
            }

            /// <summary>
            /// String lists use the StringArray container rather than a typed leaf.
            /// </summary>
            public StringArray InstalledBulletin {
                get {
                    return new StringArray(this._Provider, this._Path + this._Resolver + "installedBulletin");
                }
            }
        }

        /// <summary>
        /// Derives from the Vmomi DynamicData wrapper, not EamObject.RuntimeInfo, so only the paths
        /// below and DynamicData's apply.
        /// </summary>
        public class ConfigInfo : VmomiSupport.MetaTypes.Vmomi.DynamicData {
            private static System.Type MirroredType = typeof(global::Eam.Agent.ConfigInfo);
            public ConfigInfo(System.Type pt, string pp) : base(pt, pp) {
            }

            protected override System.Type GetMyType() {
                return MirroredType;
            }

            public static ConfigInfo PropertyPath {
                get {
                    return new ConfigInfo(MirroredType, "");
                }
            }

            public QuabeVia.PropertyPath ProductLineId {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "productLineId", typeof(string));
                }
            }

            public QuabeVia.PropertyPath HostVersion {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hostVersion", typeof(string));
                }
            }

            public QuabeVia.PropertyPath OvfPackageUrl {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ovfPackageUrl", typeof(string));
                }
            }

            public OvfEnvironmentInfo OvfEnvironment {
                get {
                    return new OvfEnvironmentInfo(this._Provider, this._Path + this._Resolver + "ovfEnvironment");
                }
            }

            public QuabeVia.PropertyPath VibUrl {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vibUrl", typeof(string));
                }
            }

            /// <summary>
            /// Typed Nullable&lt;bool&gt;, unlike ReceivingHeartBeat's plain bool, so a reader must
            /// allow an unset value; RebootHostAfterVibUninstall is typed the same way.
            /// </summary>
            public QuabeVia.PropertyPath DvFilterEnabled {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dvFilterEnabled", typeof(global::System.Nullable<bool>));
                }
            }

            public QuabeVia.PropertyPath RebootHostAfterVibUninstall {
                get {
                    return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "rebootHostAfterVibUninstall", typeof(global::System.Nullable<bool>));
                }
            }

            public StringArray VmciService {
                get {
                    return new StringArray(this._Provider, this._Path + this._Resolver + "vmciService");
                }
            }
        }

        public class OvfEnvironmentInfo : VmomiSupport.MetaTypes.Vmomi.DynamicData {
            private static System.Type MirroredType = typeof(global::Eam.Agent.OvfEnvironmentInfo);
            public OvfEnvironmentInfo(System.Type pt, string pp) : base(pt, pp) {
            }

            protected override System.Type GetMyType() {
                return MirroredType;
            }

            public static OvfEnvironmentInfo PropertyPath {
                get {
                    return new OvfEnvironmentInfo(MirroredType, "");
                }
            }

            /// <summary>
            /// The underscore is needed because a member may not share the nested OvfProperty
            /// class's name; the segment stays ovfProperty.
            /// </summary>
            public OvfPropertyArray OvfProperty_ {
                get {
                    return new OvfPropertyArray(this._Provider, this._Path + this._Resolver + "ovfProperty");
                }
            }

            public class OvfProperty : VmomiSupport.MetaTypes.Vmomi.DynamicData {
                private static System.Type MirroredType = typeof(global::Eam.Agent.OvfEnvironmentInfo.OvfProperty);
                public OvfProperty(System.Type pt, string pp) : base(pt, pp) {
                }

                protected override System.Type GetMyType() {
                    return MirroredType;
                }

                public static OvfProperty PropertyPath {
                    get {
                        return new OvfProperty(MirroredType, "");
                    }
                }

                public QuabeVia.PropertyPath Key {
                    get {
                        return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string));
                    }
                }

                public QuabeVia.PropertyPath Value {
                    get {
                        return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "value", typeof(string));
                    }
                }
            }

            public class OvfPropertyArray : VmomiSupport.PropertyContainer {
                public OvfPropertyArray(System.Type pt, string pp) : base(pt, pp) {
                }

                /// <summary>
                /// Reads key.Key, so a null key throws NullReferenceException. The QK result is
                /// appended without _Resolver, and properties with equal Key values map to the same
                /// path.
                /// </summary>
                public OvfProperty this[global::Eam.Agent.OvfEnvironmentInfo.OvfProperty key] {
                    get {
                        return new OvfProperty(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
                    }
                }

                /// <summary>
                /// Unlike the typed leaves, this passes no value type.
                /// </summary>
                public QuabeVia.PropertyPath Length {
                    get {
                        return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
                    }
                }
            }
        }
    }

    public class AgentArray : VmomiSupport.PropertyContainer {
        public AgentArray(System.Type pt, string pp) : base(pt, pp) {
        }

        /// <summary>
        /// Hands the agent object itself to QK rather than a Key member. The element comes back as
        /// a full Agent wrapper, so Runtime and Config work on it.
        /// </summary>
        public Agent this[global::Eam.Agent key] {
            get {
                return new Agent(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }
}
