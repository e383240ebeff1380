// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// A client-side proxy for a resource pool. Every getter and operation passes a descriptor from
   /// VmomiSupport.MetaTypes.Vmomi.ResourcePool, plus any arguments, to the inherited
   /// InvokePropertyGet or InvokeMethod, and keeps no state of its own. Each member comes in pairs:
   /// a blocking form that casts the returned object to the declared type, and an Async-marked
   /// overload that takes a return handler and returns the invocation object instead of a value.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ResourcePool : global::Vmomi.ManagedEntity {
      /// <summary>
      /// Static shortcut to the same PropertyPath metadata the accessors below pass along, so
      /// callers can name properties such as Summary_, Runtime or Vm without spelling out the
      /// MetaTypes namespace.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.ResourcePool PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath; }
      }
      /// <summary>
      /// Being protected internal, the constructor can only be called by code in this assembly or
      /// by subclasses; other callers get instances as results of calls such as CreateResourcePool
      /// or GetResourcePool.
      /// </summary>
      protected internal ResourcePool() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("summary")]
      public global::Vmomi.ResourcePool.Summary GetSummary() {
         // The result arrives typed as object. A null result casts to null. A result of any type
         // other than Summary makes the cast below throw InvalidCastException.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_);
         return (global::Vmomi.ResourcePool.Summary)rv;
      }
      /// <summary>
      /// The Async form returns as soon as the request is started. The summary is delivered through
      /// handler h, so a caller reading it must wait for the handler rather than use the returned
      /// PropertyInvocation as the value.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("summary")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetSummary(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_);
      }
      [global::QuabeVia.PropertyAccessorAttribute("runtime")]
      public global::Vmomi.ResourcePool.RuntimeInfo GetRuntime() {
         // Works the same way as GetSummary. Note that the descriptor is named Runtime here but
         // Summary_ and ResourcePool_ elsewhere, so each name must be copied exactly as it appears
         // in the metadata class.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.Runtime);
         return (global::Vmomi.ResourcePool.RuntimeInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("runtime")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetRuntime(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.Runtime);
      }
      /// <summary>
      /// Returns the pools directly below this one as the ResourcePoolArray type declared at the
      /// end of this file. The cast needs the invocation to yield exactly that array type, not a
      /// plain ResourcePool[].
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("resourcePool")]
      public global::Vmomi.ResourcePoolArray GetResourcePool() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.ResourcePool_);
         return (global::Vmomi.ResourcePoolArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("resourcePool")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetResourcePool(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.ResourcePool_);
      }
      [global::QuabeVia.PropertyAccessorAttribute("vm")]
      public global::Vmomi.VirtualMachineArray GetVm() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.Vm);
         return (global::Vmomi.VirtualMachineArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("vm")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetVm(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.Vm);
      }
      /// <summary>
      /// Reads the pool's settings as a ResourceConfigSpec, which is the same type that
      /// CreateResourcePool, CreateVApp and UpdateConfig accept.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("config")]
      public global::Vmomi.ResourceConfigSpec GetConfig() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.Config);
         return (global::Vmomi.ResourceConfigSpec)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("config")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetConfig(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.Config);
      }
      /// <summary>
      /// Arguments are packed into an object array in the order name, spec. That order must match
      /// the parameter order in the CreateResourcePool descriptor, because swapping them would send
      /// each value to the wrong parameter.
      /// </summary>
      public global::Vmomi.ResourcePool CreateResourcePool(string name, global::Vmomi.ResourceConfigSpec spec) {
         object[] args = new object[] {name, spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.CreateResourcePool, args);
         // The new child pool comes back as a ResourcePool proxy. With the Async overload below,
         // it reaches the MethodInvocationReturnHandler instead.
         return (global::Vmomi.ResourcePool)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateResourcePool(string name, global::Vmomi.ResourceConfigSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name, spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.CreateResourcePool, args);
      }
      /// <summary>
      /// vmFolder is marked Optional, so null may be passed. It is still stored at index 3 of the
      /// array, which keeps the positions of the four arguments fixed.
      /// </summary>
      public global::Vmomi.VirtualApp CreateVApp(string name, global::Vmomi.ResourceConfigSpec resSpec, global::Vmomi.VApp.VAppConfigSpec configSpec, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Folder vmFolder) {
         object[] args = new object[] {name, resSpec, configSpec, vmFolder};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.CreateVApp, args);
         return (global::Vmomi.VirtualApp)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateVApp(string name, global::Vmomi.ResourceConfigSpec resSpec, global::Vmomi.VApp.VAppConfigSpec configSpec, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Folder vmFolder, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name, resSpec, configSpec, vmFolder};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.CreateVApp, args);
      }
      /// <summary>
      /// Both parameters are optional, so either may be null. The method returns void, so whatever
      /// InvokeMethod yields is discarded, and only an exception from that call would signal
      /// failure.
      /// </summary>
      public void UpdateConfig([global::QuabeVia.OptionalAttribute()]string name, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ResourceConfigSpec config) {
         object[] args = new object[] {name, config};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.UpdateConfig, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateConfig([global::QuabeVia.OptionalAttribute()]string name, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ResourceConfigSpec config, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name, config};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.UpdateConfig, args);
      }
      public void MoveInto(global::Vmomi.ManagedEntityArray list) {
         // The whole ManagedEntityArray is stored as a single element of args. It is one argument,
         // not one entry per entity.
         object[] args = new object[] {list};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.MoveInto, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation MoveInto(global::Vmomi.ManagedEntityArray list, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {list};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.MoveInto, args);
      }
      /// <summary>
      /// Returns a Task proxy rather than the new virtual machine. The value cast here is whatever
      /// InvokeMethod yields for CreateVm, and host may be null because it is Optional.
      /// </summary>
      public global::Vmomi.Task CreateVm(global::Vmomi.Vm.ConfigSpec config, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host) {
         object[] args = new object[] {config, host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.CreateVm, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateVm(global::Vmomi.Vm.ConfigSpec config, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {config, host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.CreateVm, args);
      }
      /// <summary>
      /// path is required, while name and host are Optional and sent as null when omitted. All
      /// three keep their positions 0, 1 and 2 in the argument array.
      /// </summary>
      public global::Vmomi.Task RegisterVm(string path, [global::QuabeVia.OptionalAttribute()]string name, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host) {
         object[] args = new object[] {path, name, host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.RegisterVm, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RegisterVm(string path, [global::QuabeVia.OptionalAttribute()]string name, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {path, name, host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.RegisterVm, args);
      }
      /// <summary>
      /// The array of specs travels as one argument. No value is returned, so the blocking form
      /// ends when InvokeMethod returns.
      /// </summary>
      public void UpdateChildResourceConfiguration(global::Vmomi.ResourceConfigSpecArray spec) {
         object[] args = new object[] {spec};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.UpdateChildResourceConfiguration, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateChildResourceConfiguration(global::Vmomi.ResourceConfigSpecArray spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.UpdateChildResourceConfiguration, args);
      }
      /// <summary>
      /// The result is cast to HttpNfcLease. Because folder and host are both Optional, either may
      /// be null in the three-slot argument array.
      /// </summary>
      public global::Vmomi.HttpNfcLease ImportVApp(global::Vmomi.ImportSpec spec, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Folder folder, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host) {
         object[] args = new object[] {spec, folder, host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.ImportVApp, args);
         return (global::Vmomi.HttpNfcLease)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ImportVApp(global::Vmomi.ImportSpec spec, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Folder folder, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec, folder, host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.ImportVApp, args);
      }
      /// <summary>
      /// A data object returned by GetSummary. NewInstance is declared new to hide the inherited
      /// one and creates the instance through DataObject.New with this exact type. The cast then
      /// gives callers a typed Summary without a public constructor.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Summary : global::Vmomi.DynamicData {
         public static new global::Vmomi.ResourcePool.Summary NewInstance() {
            return (global::Vmomi.ResourcePool.Summary)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ResourcePool.Summary));
         }
         /// <summary>
         /// mName starts as "", so a fresh Summary reads an empty name rather than null. mConfig,
         /// mRuntime and mQuickStats_ start as null until set.
         /// </summary>
         protected string mName = "";
         protected global::Vmomi.ResourceConfigSpec mConfig;
         protected global::Vmomi.ResourcePool.RuntimeInfo mRuntime;
         protected global::Vmomi.ResourcePool.Summary.QuickStats mQuickStats_;
         /// <summary>
         /// Nullable and marked Optional, so null means the value was not set, which is different
         /// from a value of 0.
         /// </summary>
         protected int? mConfiguredMemoryMB;
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("config")]
         public global::Vmomi.ResourceConfigSpec Config {
            get { return this.mConfig; }
            set { this.mConfig = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("runtime")]
         public global::Vmomi.ResourcePool.RuntimeInfo Runtime {
            get { return this.mRuntime; }
            set { this.mRuntime = value; }
         }
         /// <summary>
         /// The trailing underscore is needed because C# does not allow a member of Summary to
         /// share the name of its nested QuickStats class.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("quickStats")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.ResourcePool.Summary.QuickStats QuickStats_ {
            get { return this.mQuickStats_; }
            set { this.mQuickStats_ = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("configuredMemoryMB")]
         [global::QuabeVia.OptionalAttribute()]
         public int? ConfiguredMemoryMB {
            get { return this.mConfiguredMemoryMB; }
            set { this.mConfiguredMemoryMB = value; }
         }
         /// <summary>
         /// A set of counters. Each one is nullable and marked Optional, so an unreported counter
         /// reads as null rather than 0.
         /// </summary>
         [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
         [System.Serializable]
         public class QuickStats : global::Vmomi.DynamicData {
            public static new global::Vmomi.ResourcePool.Summary.QuickStats NewInstance() {
               return (global::Vmomi.ResourcePool.Summary.QuickStats)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ResourcePool.Summary.QuickStats));
            }
            protected long? mOverallCpuUsage;
            protected long? mOverallCpuDemand;
            protected long? mGuestMemoryUsage;
            protected long? mHostMemoryUsage;
            /// <summary>
            /// These two entitlements are int? while the other counters are long?. Assigning a long
            /// to them needs an explicit cast, and a value above int.MaxValue will not fit.
            /// </summary>
            protected int? mStaticCpuEntitlement;
            protected int? mStaticMemoryEntitlement;
            protected long? mPrivateMemory;
            protected long? mSharedMemory;
            protected long? mSwappedMemory;
            protected long? mBalloonedMemory;
            protected long? mConsumedOverheadMemory;
            protected long? mCompressedMemory;
            [global::QuabeVia.FilteredAsAttribute("overallCpuUsage")]
            [global::QuabeVia.OptionalAttribute()]
            public long? OverallCpuUsage {
               get { return this.mOverallCpuUsage; }
               set { this.mOverallCpuUsage = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("overallCpuDemand")]
            [global::QuabeVia.OptionalAttribute()]
            public long? OverallCpuDemand {
               get { return this.mOverallCpuDemand; }
               set { this.mOverallCpuDemand = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("guestMemoryUsage")]
            [global::QuabeVia.OptionalAttribute()]
            public long? GuestMemoryUsage {
               get { return this.mGuestMemoryUsage; }
               set { this.mGuestMemoryUsage = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("hostMemoryUsage")]
            [global::QuabeVia.OptionalAttribute()]
            public long? HostMemoryUsage {
               get { return this.mHostMemoryUsage; }
               set { this.mHostMemoryUsage = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("staticCpuEntitlement")]
            [global::QuabeVia.OptionalAttribute()]
            public int? StaticCpuEntitlement {
               get { return this.mStaticCpuEntitlement; }
               set { this.mStaticCpuEntitlement = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("staticMemoryEntitlement")]
            [global::QuabeVia.OptionalAttribute()]
            public int? StaticMemoryEntitlement {
               get { return this.mStaticMemoryEntitlement; }
               set { this.mStaticMemoryEntitlement = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("privateMemory")]
            [global::QuabeVia.OptionalAttribute()]
            public long? PrivateMemory {
               get { return this.mPrivateMemory; }
               set { this.mPrivateMemory = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("sharedMemory")]
            [global::QuabeVia.OptionalAttribute()]
            public long? SharedMemory {
               get { return this.mSharedMemory; }
               set { this.mSharedMemory = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("swappedMemory")]
            [global::QuabeVia.OptionalAttribute()]
            public long? SwappedMemory {
               get { return this.mSwappedMemory; }
               set { this.mSwappedMemory = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("balloonedMemory")]
            [global::QuabeVia.OptionalAttribute()]
            public long? BalloonedMemory {
               get { return this.mBalloonedMemory; }
               set { this.mBalloonedMemory = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("consumedOverheadMemory")]
            [global::QuabeVia.OptionalAttribute()]
            public long? ConsumedOverheadMemory {
               get { return this.mConsumedOverheadMemory; }
               set { this.mConsumedOverheadMemory = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("compressedMemory")]
            [global::QuabeVia.OptionalAttribute()]
            public long? CompressedMemory {
               get { return this.mCompressedMemory; }
               set { this.mCompressedMemory = value; }
            }
         }
      }
      /// <summary>
      /// Groups usage figures for memory and cpu. Both use the same ResourceUsage type, and both
      /// start as null on a new instance.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RuntimeInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.ResourcePool.RuntimeInfo NewInstance() {
            return (global::Vmomi.ResourcePool.RuntimeInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ResourcePool.RuntimeInfo));
         }
         protected global::Vmomi.ResourcePool.ResourceUsage mMemory;
         protected global::Vmomi.ResourcePool.ResourceUsage mCpu;
         [global::QuabeVia.FilteredAsAttribute("memory")]
         public global::Vmomi.ResourcePool.ResourceUsage Memory {
            get { return this.mMemory; }
            set { this.mMemory = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("cpu")]
         public global::Vmomi.ResourcePool.ResourceUsage Cpu {
            get { return this.mCpu; }
            set { this.mCpu = value; }
         }
      }
      /// <summary>
      /// Unlike QuickStats, every field here is a plain long with no Optional marker. An unset
      /// value therefore reads as 0 and cannot be told apart from a real zero.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ResourceUsage : global::Vmomi.DynamicData {
         public static new global::Vmomi.ResourcePool.ResourceUsage NewInstance() {
            return (global::Vmomi.ResourcePool.ResourceUsage)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ResourcePool.ResourceUsage));
         }
         protected long mReservationUsed;
         protected long mUnreservedForPool;
         protected long mUnreservedForVm;
         protected long mOverallUsage;
         protected long mMaxUsage;
         [global::QuabeVia.FilteredAsAttribute("reservationUsed")]
         public long ReservationUsed {
            get { return this.mReservationUsed; }
            set { this.mReservationUsed = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("unreservedForPool")]
         public long UnreservedForPool {
            get { return this.mUnreservedForPool; }
            set { this.mUnreservedForPool = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("unreservedForVm")]
         public long UnreservedForVm {
            get { return this.mUnreservedForVm; }
            set { this.mUnreservedForVm = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("overallUsage")]
         public long OverallUsage {
            get { return this.mOverallUsage; }
            set { this.mOverallUsage = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("maxUsage")]
         public long MaxUsage {
            get { return this.mMaxUsage; }
            set { this.mMaxUsage = value; }
         }
      }
   }
   /// <summary>
   /// A typed wrapper over ManagedObjectArray. The constructors pass their input to the base, and
   /// the methods below convert between ResourcePool and the untyped base members.
   /// </summary>
   [System.Serializable]
   public class ResourcePoolArray : global::QuabeVia.ManagedObjectArray {
      public ResourcePoolArray() {
      }
      /// <summary>
      /// capacity is passed through to the base array. It does not add any elements.
      /// </summary>
      public ResourcePoolArray(int capacity) : base(capacity) {
      }
      public ResourcePoolArray(global::Vmomi.ResourcePool[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection into an array with Enumerable.ToArray before handing it to the base.
      /// It accepts any ManagedObject, so an element that is not a ResourcePool makes the indexer's
      /// cast throw InvalidCastException when that element is read.
      /// </summary>
      public ResourcePoolArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// This implicit conversion lets a ResourcePool[] be used wherever a ResourcePoolArray is
      /// expected, such as a variable that receives GetResourcePool's result. Each conversion
      /// builds a new wrapper through the array constructor.
      /// </summary>
      public static implicit operator ResourcePoolArray(global::Vmomi.ResourcePool[] rhs) {
         return new ResourcePoolArray(rhs);
      }
      /// <summary>
      /// Hides the base indexer so that elements come back typed as ResourcePool. It has only a
      /// getter, so elements are replaced through Insert and Remove, not by index.
      /// </summary>
      public new global::Vmomi.ResourcePool this[int index] {
         get { return (global::Vmomi.ResourcePool)GetElement(index); }
      }
      public void Append(global::Vmomi.ResourcePool item) {
         // The (object) cast sends the call to the base object overload. Without it, overload
         // resolution would pick this same ResourcePool method and call itself until the stack
         // overflows.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.ResourcePool val) {
         // Uses the same cast so that the call reaches the untyped Insert instead of calling this
         // method again.
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.ResourcePool item) {
         // Uses the same cast so that the call reaches the untyped Remove instead of calling this
         // method again.
         Remove((object)item);
      }
   }
}
