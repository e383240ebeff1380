// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ComputeResource : global::Vmomi.ManagedEntity {
      /// <summary>
      /// Returns the same meta-type PropertyPath object that the getters below read from, so
      /// callers can reach the path members (Host, ResourcePool and the rest) without going through
      /// a getter.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.ComputeResource PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath; }
      }
      /// <summary>
      /// Protected internal, so only code in this assembly or in derived types can construct a
      /// ComputeResource directly.
      /// </summary>
      protected internal ComputeResource() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("host")]
      public global::Vmomi.HostSystemArray GetHost() {
         // The cast on the next line is a plain reference cast. A null result passes through as
         // null, and an object of any other runtime type throws InvalidCastException. Every
         // blocking getter in this class follows this pattern.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.Host);
         return (global::Vmomi.HostSystemArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("host")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetHost(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.Host);
      }
      [global::QuabeVia.PropertyAccessorAttribute("resourcePool")]
      public global::Vmomi.ResourcePool GetResourcePool() {
         // A single ResourcePool is expected here, not an array, unlike host, datastore and
         // network.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.ResourcePool);
         return (global::Vmomi.ResourcePool)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("resourcePool")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetResourcePool(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.ResourcePool);
      }
      [global::QuabeVia.PropertyAccessorAttribute("datastore")]
      public global::Vmomi.DatastoreArray GetDatastore() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.Datastore);
         return (global::Vmomi.DatastoreArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("datastore")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDatastore(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.Datastore);
      }
      [global::QuabeVia.PropertyAccessorAttribute("network")]
      public global::Vmomi.NetworkArray GetNetwork() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.Network);
         return (global::Vmomi.NetworkArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("network")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetNetwork(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.Network);
      }
      [global::QuabeVia.PropertyAccessorAttribute("environmentBrowser")]
      public global::Vmomi.EnvironmentBrowser GetEnvironmentBrowser() {
         // The result is cast to EnvironmentBrowser, so anything else coming back fails here
         // rather than later at the caller.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.EnvironmentBrowser);
         return (global::Vmomi.EnvironmentBrowser)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("environmentBrowser")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetEnvironmentBrowser(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.EnvironmentBrowser);
      }
      [global::QuabeVia.PropertyAccessorAttribute("configurationEx")]
      public global::Vmomi.ComputeResource.ConfigInfo GetConfigurationEx() {
         // The value is typed as the nested ConfigInfo class declared below, not as ConfigSpec,
         // which is the separate input type for ReconfigureEx.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.ConfigurationEx);
         return (global::Vmomi.ComputeResource.ConfigInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("configurationEx")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetConfigurationEx(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.ConfigurationEx);
      }
      [global::QuabeVia.PropertyAccessorAttribute("summary")]
      public global::Vmomi.ComputeResource.Summary GetSummary() {
         // The meta-type member is Summary_ while the accessor key is "summary". Inside this class
         // the plain name Summary belongs to the nested data class.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.Summary_);
         return (global::Vmomi.ComputeResource.Summary)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("summary")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetSummary(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.Summary_);
      }
      /// <summary>
      /// spec and modify are placed into the argument array in signature order; modify is boxed as
      /// a bool. The result is cast to Task, so the caller receives a Task object rather than the
      /// new configuration, which GetConfigurationEx reads back.
      /// </summary>
      public global::Vmomi.Task ReconfigureEx(global::Vmomi.ComputeResource.ConfigSpec spec, bool modify) {
         object[] args = new object[] {spec, modify};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.ReconfigureEx, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ReconfigureEx(global::Vmomi.ComputeResource.ConfigSpec spec, bool modify, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec, modify};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.ReconfigureEx, args);
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Summary : global::Vmomi.DynamicData {
         /// <summary>
         /// The static new hides the inherited NewInstance so the factory is typed as Summary. The
         /// object is built by DataObject.New from the runtime type and then cast.
         /// </summary>
         public static new global::Vmomi.ComputeResource.Summary NewInstance() {
            return (global::Vmomi.ComputeResource.Summary)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ComputeResource.Summary));
         }
         /// <summary>
         /// The three backing fields have no initializers and are not nullable. On a Summary that
         /// was never filled, TotalCpu, TotalMemory and NumCpuCores all read 0, and that 0 cannot
         /// be told apart from a real zero.
         /// </summary>
         protected int mTotalCpu;
         protected long mTotalMemory;
         /// <summary>
         /// short, so NumCpuCores holds at most 32767, while TotalMemory uses long.
         /// </summary>
         protected short mNumCpuCores;
         [global::QuabeVia.FilteredAsAttribute("totalCpu")]
         public int TotalCpu {
            get { return this.mTotalCpu; }
            set { this.mTotalCpu = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("totalMemory")]
         public long TotalMemory {
            get { return this.mTotalMemory; }
            set { this.mTotalMemory = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("numCpuCores")]
         public short NumCpuCores {
            get { return this.mNumCpuCores; }
            set { this.mNumCpuCores = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.ComputeResource.ConfigInfo NewInstance() {
            return (global::Vmomi.ComputeResource.ConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ComputeResource.ConfigInfo));
         }
         /// <summary>
         /// Starts as an empty string rather than null, unlike the matching field in ConfigSpec.
         /// VmSwapPlacement on a fresh ConfigInfo therefore never reads null unless null is
         /// assigned.
         /// </summary>
         protected string mVmSwapPlacement = "";
         /// <summary>
         /// Nullable, so null stands for no value, in line with the OptionalAttribute on
         /// SpbmEnabled. False is a distinct, real setting.
         /// </summary>
         protected bool? mSpbmEnabled;
         [global::QuabeVia.FilteredAsAttribute("vmSwapPlacement")]
         public string VmSwapPlacement {
            get { return this.mVmSwapPlacement; }
            set { this.mVmSwapPlacement = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("spbmEnabled")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? SpbmEnabled {
            get { return this.mSpbmEnabled; }
            set { this.mSpbmEnabled = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.ComputeResource.ConfigSpec NewInstance() {
            return (global::Vmomi.ComputeResource.ConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ComputeResource.ConfigSpec));
         }
         protected string mVmSwapPlacement;
         protected bool? mSpbmEnabled;
         [global::QuabeVia.FilteredAsAttribute("vmSwapPlacement")]
         [global::QuabeVia.OptionalAttribute()]
         public string VmSwapPlacement {
            get { return this.mVmSwapPlacement; }
            set { this.mVmSwapPlacement = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("spbmEnabled")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? SpbmEnabled {
            get { return this.mSpbmEnabled; }
            set { this.mSpbmEnabled = value; }
         }
      }
   }
   /// <summary>
   /// A typed wrapper over ManagedObjectArray. Elements are stored through the base as objects and
   /// cast back to ComputeResource when read.
   /// </summary>
   [System.Serializable]
   public class ComputeResourceArray : global::QuabeVia.ManagedObjectArray {
      public ComputeResourceArray() {
      }
      public ComputeResourceArray(int capacity) : base(capacity) {
      }
      public ComputeResourceArray(global::Vmomi.ComputeResource[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection into a new array before the base constructor
      /// runs; a null c throws ArgumentNullException. Element types are not checked here, so a
      /// non-ComputeResource element only fails later, with InvalidCastException in the indexer.
      /// </summary>
      public ComputeResourceArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// Lets a ComputeResource[] be passed or assigned wherever a ComputeResourceArray is
      /// expected, by wrapping it through the array constructor.
      /// </summary>
      public static implicit operator ComputeResourceArray(global::Vmomi.ComputeResource[] rhs) {
         return new ComputeResourceArray(rhs);
      }
      /// <summary>
      /// new hides the base indexer with a read-only, typed one. The cast throws
      /// InvalidCastException if the stored element is another managed type.
      /// </summary>
      public new global::Vmomi.ComputeResource this[int index] {
         get { return (global::Vmomi.ComputeResource)GetElement(index); }
      }
      public void Append(global::Vmomi.ComputeResource item) {
         // The cast to object makes overload resolution pick the base Append. Without it, this
         // call would bind to this same typed method and recurse without end. Insert and Remove
         // below rely on the same cast.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.ComputeResource val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.ComputeResource item) {
         Remove((object)item);
      }
   }
}
