// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Mirrors the managed entity Vmomi.ResourcePool: besides property-path getters it exposes
   /// server method names as static fields, and nests the data types Summary, RuntimeInfo and
   /// ResourceUsage, each beside an array container.
   /// </summary>
   public class ResourcePool : global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity {
      /// <summary>
      /// Static field initializers run before the static constructor body, so this field is already
      /// set when the constructor builds its MethodNameProvider from it.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.ResourcePool);
      /// <summary>
      /// Each method-name field starts as null here and is replaced in the static constructor, the
      /// one place besides its initializer where a static readonly field may be assigned.
      /// </summary>
      public static readonly global::QuabeVia.MethodName CreateResourcePool = null;
      public static readonly global::QuabeVia.MethodName CreateVApp = null;
      public static readonly global::QuabeVia.MethodName UpdateConfig = null;
      public static readonly global::QuabeVia.MethodName MoveInto = null;
      public static readonly global::QuabeVia.MethodName CreateVm = null;
      public static readonly global::QuabeVia.MethodName RegisterVm = null;
      public static readonly global::QuabeVia.MethodName UpdateChildResourceConfiguration = null;
      public static readonly global::QuabeVia.MethodName ImportVApp = null;
      /// <summary>
      /// Forwards the type and path unchanged to ManagedEntity; each getter below builds its child
      /// from _Provider and this path extended by _Resolver and a server property name.
      /// </summary>
      public ResourcePool(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// A new instance with an empty path on every read, the start of chains such as
      /// ResourcePool.PropertyPath.Summary_.QuickStats_.OverallCpuUsage.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.ResourcePool PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool(MirroredType, ""); }
      }
      /// <summary>
      /// Runs once, before the first use of the type, and passes the same name twice to the
      /// provider's two-key indexer; if any lookup throws, every later use of ResourcePool fails
      /// with a TypeInitializationException.
      /// </summary>
      static ResourcePool() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         CreateResourcePool = mnp["CreateResourcePool", "CreateResourcePool"];
         CreateVApp = mnp["CreateVApp", "CreateVApp"];
         UpdateConfig = mnp["UpdateConfig", "UpdateConfig"];
         MoveInto = mnp["MoveInto", "MoveInto"];
         CreateVm = mnp["CreateVm", "CreateVm"];
         RegisterVm = mnp["RegisterVm", "RegisterVm"];
         UpdateChildResourceConfiguration = mnp["UpdateChildResourceConfiguration", "UpdateChildResourceConfiguration"];
         ImportVApp = mnp["ImportVApp", "ImportVApp"];
      }
      /// <summary>
      /// The trailing underscore is needed because the nested class Summary already takes that name
      /// in this class; the server name stays "summary".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.Summary Summary_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.Summary(this._Provider, this._Path + this._Resolver + "summary"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.RuntimeInfo Runtime {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.RuntimeInfo(this._Provider, this._Path + this._Resolver + "runtime"); }
      }
      /// <summary>
      /// C# forbids a member named like its enclosing type, hence ResourcePool_; the container it
      /// returns has an indexer that reaches a single child pool.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ResourcePoolArray ResourcePool_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePoolArray(this._Provider, this._Path + this._Resolver + "resourcePool"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray Vm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray(this._Provider, this._Path + this._Resolver + "vm"); }
      }
      /// <summary>
      /// Summary.Config builds the same ResourceConfigSpec type; from the root this one has the
      /// path "" + _Resolver + "config" while that one has "" + _Resolver + "summary" + _Resolver +
      /// "config".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ResourceConfigSpec Config {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourceConfigSpec(this._Provider, this._Path + this._Resolver + "config"); }
      }
      /// <summary>
      /// Each nested type declares its own MirroredType, and name lookup finds the nearest one
      /// first, so GetMyType here returns Vmomi.ResourcePool.Summary rather than the outer pool
      /// type.
      /// </summary>
      public class Summary : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.ResourcePool.Summary);
         public Summary(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.Summary PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.Summary(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.ResourceConfigSpec Config {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourceConfigSpec(this._Provider, this._Path + this._Resolver + "config"); }
         }
         /// <summary>
         /// Same RuntimeInfo type as the outer Runtime getter, reached through "summary" first, so
         /// the two paths end alike but start differently.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.RuntimeInfo Runtime {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.RuntimeInfo(this._Provider, this._Path + this._Resolver + "runtime"); }
         }
         /// <summary>
         /// Named QuickStats_ because the nested class QuickStats already uses that name inside
         /// Summary.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.Summary.QuickStats QuickStats_ {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.Summary.QuickStats(this._Provider, this._Path + this._Resolver + "quickStats"); }
         }
         /// <summary>
         /// Tagged int?, like the two static entitlements in QuickStats, while the other quick-stat
         /// counters are tagged long?.
         /// </summary>
         public global::QuabeVia.PropertyPath ConfiguredMemoryMB {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "configuredMemoryMB", typeof(int?)); }
         }
         /// <summary>
         /// Every getter in this class passes a nullable value type, long? for ten counters and
         /// int? for StaticCpuEntitlement and StaticMemoryEntitlement.
         /// </summary>
         public class QuickStats : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
            private static System.Type MirroredType = typeof(global::Vmomi.ResourcePool.Summary.QuickStats);
            public QuickStats(System.Type pt, string pp) : base(pt, pp) {
            }
            protected override System.Type GetMyType() {
               return MirroredType;
            }
            public static global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.Summary.QuickStats PropertyPath {
               get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.Summary.QuickStats(MirroredType, ""); }
            }
            public global::QuabeVia.PropertyPath OverallCpuUsage {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "overallCpuUsage", typeof(long?)); }
            }
            public global::QuabeVia.PropertyPath OverallCpuDemand {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "overallCpuDemand", typeof(long?)); }
            }
            public global::QuabeVia.PropertyPath GuestMemoryUsage {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "guestMemoryUsage", typeof(long?)); }
            }
            public global::QuabeVia.PropertyPath HostMemoryUsage {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hostMemoryUsage", typeof(long?)); }
            }
            /// <summary>
            /// One of the two int? tags in this class; the neighbouring memory and CPU counters use
            /// long?.
            /// </summary>
            public global::QuabeVia.PropertyPath StaticCpuEntitlement {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "staticCpuEntitlement", typeof(int?)); }
            }
            public global::QuabeVia.PropertyPath StaticMemoryEntitlement {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "staticMemoryEntitlement", typeof(int?)); }
            }
            public global::QuabeVia.PropertyPath PrivateMemory {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "privateMemory", typeof(long?)); }
            }
            public global::QuabeVia.PropertyPath SharedMemory {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sharedMemory", typeof(long?)); }
            }
            public global::QuabeVia.PropertyPath SwappedMemory {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "swappedMemory", typeof(long?)); }
            }
            public global::QuabeVia.PropertyPath BalloonedMemory {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "balloonedMemory", typeof(long?)); }
            }
            public global::QuabeVia.PropertyPath ConsumedOverheadMemory {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "consumedOverheadMemory", typeof(long?)); }
            }
            public global::QuabeVia.PropertyPath CompressedMemory {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "compressedMemory", typeof(long?)); }
            }
         }
         /// <summary>
         /// Nested inside Summary, so its full name is ResourcePool.Summary.QuickStatsArray; like
         /// the other containers it offers only Length.
         /// </summary>
         public class QuickStatsArray : global::VmomiSupport.PropertyContainer {
            public QuickStatsArray(System.Type pt, string pp) : base(pt, pp) {
            }
            public global::QuabeVia.PropertyPath Length {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
            }
         }
      }
      public class SummaryArray : global::VmomiSupport.PropertyContainer {
         public SummaryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Memory and Cpu both return ResourceUsage and differ only in the last path segment,
      /// "memory" or "cpu".
      /// </summary>
      public class RuntimeInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.ResourcePool.RuntimeInfo);
         public RuntimeInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.RuntimeInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.RuntimeInfo(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.ResourceUsage Memory {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.ResourceUsage(this._Provider, this._Path + this._Resolver + "memory"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.ResourceUsage Cpu {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.ResourceUsage(this._Provider, this._Path + this._Resolver + "cpu"); }
         }
      }
      public class RuntimeInfoArray : global::VmomiSupport.PropertyContainer {
         public RuntimeInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Every getter here passes the non-nullable long tag, unlike the nullable tags in
      /// Summary.QuickStats.
      /// </summary>
      public class ResourceUsage : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.ResourcePool.ResourceUsage);
         public ResourceUsage(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.ResourceUsage PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.ResourceUsage(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath ReservationUsed {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "reservationUsed", typeof(long)); }
         }
         public global::QuabeVia.PropertyPath UnreservedForPool {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "unreservedForPool", typeof(long)); }
         }
         public global::QuabeVia.PropertyPath UnreservedForVm {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "unreservedForVm", typeof(long)); }
         }
         public global::QuabeVia.PropertyPath OverallUsage {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "overallUsage", typeof(long)); }
         }
         public global::QuabeVia.PropertyPath MaxUsage {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "maxUsage", typeof(long)); }
         }
      }
      /// <summary>
      /// A sibling of ResourceUsage inside ResourcePool, with the same Length-only shape as the
      /// other nested containers.
      /// </summary>
      public class ResourceUsageArray : global::VmomiSupport.PropertyContainer {
         public ResourceUsageArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// The only container shown with an element accessor besides Length.
   /// </summary>
   public class ResourcePoolArray : global::VmomiSupport.PropertyContainer {
      public ResourcePoolArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The element path is this container's path followed directly by QK(key), with no _Resolver
      /// and no property name between; the key is a Vmomi.ResourcePool object, not an integer
      /// index.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ResourcePool this[global::Vmomi.ResourcePool key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool(this._Provider, this._Path + QK(key)); }
      }
      /// <summary>
      /// Keeps the _Resolver + "length" form of the other containers and passes no value type,
      /// unlike the indexer above.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
