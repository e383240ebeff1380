// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Proxy for datastore operations. Each operation has a synchronous overload that returns the
   /// reply cast to its declared type, and an asynchronous overload that adds a trailing handler
   /// and returns the invocation object. Arguments travel by position in an object array, so each
   /// array must list values in the method's parameter order.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DatastoreSystem : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Protected internal constructor, so instances are created only by this assembly or by
      /// subclasses, not by arbitrary callers.
      /// </summary>
      protected internal DatastoreSystem() {
      }
      /// <summary>
      /// Reads the capabilities property by its MetaTypes path and casts the reply. A null reply
      /// gives null.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("capabilities")]
      public global::Vmomi.Host.DatastoreSystem.Capabilities GetCapabilities() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.PropertyPath.Capabilities_);
         return (global::Vmomi.Host.DatastoreSystem.Capabilities)rv;
      }
      /// <summary>
      /// Uses the same path as the synchronous read, but passes h along and returns the
      /// PropertyInvocation instead of a value.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("capabilities")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetCapabilities(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.PropertyPath.Capabilities_);
      }
      /// <summary>
      /// The reply is cast to DatastoreArray; a reply of any other type throws
      /// InvalidCastException.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("datastore")]
      public global::Vmomi.DatastoreArray GetDatastore() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.PropertyPath.Datastore);
         return (global::Vmomi.DatastoreArray)rv;
      }
      /// <summary>
      /// Asynchronous form of the datastore read; the handler and path go straight to
      /// InvokePropertyGet.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("datastore")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDatastore(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.PropertyPath.Datastore);
      }
      /// <summary>
      /// Password is optional, but it still takes slot 1 of args. For example, userName "u" with no
      /// password sends {"u", null}, a two-element array, so positions stay aligned with the
      /// parameters.
      /// </summary>
      public void ConfigureDatastorePrincipal(string userName, [global::QuabeVia.OptionalAttribute()]string password) {
         object[] args = new object[] {userName, password};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.ConfigureDatastorePrincipal, args);
      }
      /// <summary>
      /// The handler comes last in the signature and is kept out of args, which holds only the
      /// call's own parameters in order.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ConfigureDatastorePrincipal(string userName, [global::QuabeVia.OptionalAttribute()]string password, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {userName, password};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.ConfigureDatastorePrincipal, args);
      }
      /// <summary>
      /// Name goes in slot 0 and path in slot 1. Since values travel by position, swapping them
      /// would send each value to the other parameter.
      /// </summary>
      public global::Vmomi.Datastore CreateLocalDatastore(string name, string path) {
         object[] args = new object[] {name, path};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.CreateLocalDatastore, args);
         return (global::Vmomi.Datastore)rv;
      }
      /// <summary>
      /// Asynchronous form with the same two-slot args layout; h goes to InvokeMethod separately.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateLocalDatastore(string name, string path, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name, path};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.CreateLocalDatastore, args);
      }
      /// <summary>
      /// The spec is sent as the single element of args, and the reply is cast to Datastore.
      /// </summary>
      public global::Vmomi.Datastore CreateNasDatastore(global::Vmomi.Host.NasVolume.Specification spec) {
         object[] args = new object[] {spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.CreateNasDatastore, args);
         return (global::Vmomi.Datastore)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateNasDatastore(global::Vmomi.Host.NasVolume.Specification spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.CreateNasDatastore, args);
      }
      /// <summary>
      /// Same one-argument shape as CreateNasDatastore, but it carries a VmfsDatastoreCreateSpec.
      /// </summary>
      public global::Vmomi.Datastore CreateVmfsDatastore(global::Vmomi.Host.VmfsDatastoreCreateSpec spec) {
         object[] args = new object[] {spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.CreateVmfsDatastore, args);
         return (global::Vmomi.Datastore)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateVmfsDatastore(global::Vmomi.Host.VmfsDatastoreCreateSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.CreateVmfsDatastore, args);
      }
      /// <summary>
      /// Two positional arguments: the datastore reference first, then the expand spec. The reply
      /// is cast back to Datastore.
      /// </summary>
      public global::Vmomi.Datastore ExpandVmfsDatastore(global::Vmomi.Datastore datastore, global::Vmomi.Host.VmfsDatastoreExpandSpec spec) {
         object[] args = new object[] {datastore, spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.ExpandVmfsDatastore, args);
         return (global::Vmomi.Datastore)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ExpandVmfsDatastore(global::Vmomi.Datastore datastore, global::Vmomi.Host.VmfsDatastoreExpandSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {datastore, spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.ExpandVmfsDatastore, args);
      }
      /// <summary>
      /// Same layout as ExpandVmfsDatastore, but the spec is a VmfsDatastoreExtendSpec and the
      /// descriptor is ExtendVmfsDatastore.
      /// </summary>
      public global::Vmomi.Datastore ExtendVmfsDatastore(global::Vmomi.Datastore datastore, global::Vmomi.Host.VmfsDatastoreExtendSpec spec) {
         object[] args = new object[] {datastore, spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.ExtendVmfsDatastore, args);
         return (global::Vmomi.Datastore)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ExtendVmfsDatastore(global::Vmomi.Datastore datastore, global::Vmomi.Host.VmfsDatastoreExtendSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {datastore, spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.ExtendVmfsDatastore, args);
      }
      /// <summary>
      /// When datastore is omitted, args is {null}, an array of length 1 rather than an empty
      /// array. The parameter slot is always present.
      /// </summary>
      public global::Vmomi.Host.ScsiDiskArray QueryAvailableDisksForVmfs([global::QuabeVia.OptionalAttribute()]global::Vmomi.Datastore datastore) {
         object[] args = new object[] {datastore};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.QueryAvailableDisksForVmfs, args);
         return (global::Vmomi.Host.ScsiDiskArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryAvailableDisksForVmfs([global::QuabeVia.OptionalAttribute()]global::Vmomi.Datastore datastore, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {datastore};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.QueryAvailableDisksForVmfs, args);
      }
      /// <summary>
      /// The int? is boxed into args: a value of 5 becomes a boxed int, while null becomes a null
      /// reference. So {devicePath, 5} and {devicePath, null} both have two slots.
      /// </summary>
      public global::Vmomi.Host.VmfsDatastoreOptionArray QueryVmfsDatastoreCreateOptions(string devicePath, [global::QuabeVia.OptionalAttribute()]int? vmfsMajorVersion) {
         object[] args = new object[] {devicePath, vmfsMajorVersion};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.QueryVmfsDatastoreCreateOptions, args);
         return (global::Vmomi.Host.VmfsDatastoreOptionArray)rv;
      }
      /// <summary>
      /// Asynchronous form; it builds args exactly like the synchronous one, with the optional
      /// version kept in slot 1.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryVmfsDatastoreCreateOptions(string devicePath, [global::QuabeVia.OptionalAttribute()]int? vmfsMajorVersion, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {devicePath, vmfsMajorVersion};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.QueryVmfsDatastoreCreateOptions, args);
      }
      /// <summary>
      /// One datastore argument; the reply is cast to VmfsDatastoreOptionArray, as with the create
      /// and extend option queries.
      /// </summary>
      public global::Vmomi.Host.VmfsDatastoreOptionArray QueryVmfsDatastoreExpandOptions(global::Vmomi.Datastore datastore) {
         object[] args = new object[] {datastore};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.QueryVmfsDatastoreExpandOptions, args);
         return (global::Vmomi.Host.VmfsDatastoreOptionArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryVmfsDatastoreExpandOptions(global::Vmomi.Datastore datastore, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {datastore};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.QueryVmfsDatastoreExpandOptions, args);
      }
      /// <summary>
      /// Three positional slots. An omitted suppressExpandCandidates boxes to null in slot 2, so
      /// devicePath stays in slot 1.
      /// </summary>
      public global::Vmomi.Host.VmfsDatastoreOptionArray QueryVmfsDatastoreExtendOptions(global::Vmomi.Datastore datastore, string devicePath, [global::QuabeVia.OptionalAttribute()]bool? suppressExpandCandidates) {
         object[] args = new object[] {datastore, devicePath, suppressExpandCandidates};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.QueryVmfsDatastoreExtendOptions, args);
         return (global::Vmomi.Host.VmfsDatastoreOptionArray)rv;
      }
      /// <summary>
      /// Asynchronous form with the same three-slot args; the handler is appended separately.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryVmfsDatastoreExtendOptions(global::Vmomi.Datastore datastore, string devicePath, [global::QuabeVia.OptionalAttribute()]bool? suppressExpandCandidates, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {datastore, devicePath, suppressExpandCandidates};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.QueryVmfsDatastoreExtendOptions, args);
      }
      /// <summary>
      /// Void call: InvokeMethod's return value is ignored, so only a thrown exception would tell
      /// the caller anything.
      /// </summary>
      public void RemoveDatastore(global::Vmomi.Datastore datastore) {
         object[] args = new object[] {datastore};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.RemoveDatastore, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RemoveDatastore(global::Vmomi.Datastore datastore, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {datastore};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.RemoveDatastore, args);
      }
      /// <summary>
      /// Returns the reply cast to a Task reference rather than waiting for any work it stands for;
      /// a non-Task reply throws InvalidCastException.
      /// </summary>
      public global::Vmomi.Task ResignatureUnresolvedVmfsVolume(global::Vmomi.Host.UnresolvedVmfsResignatureSpec resolutionSpec) {
         object[] args = new object[] {resolutionSpec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.ResignatureUnresolvedVmfsVolume, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ResignatureUnresolvedVmfsVolume(global::Vmomi.Host.UnresolvedVmfsResignatureSpec resolutionSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {resolutionSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.ResignatureUnresolvedVmfsVolume, args);
      }
      /// <summary>
      /// The datastore is optional; passing null still sends a one-element args array holding null.
      /// </summary>
      public void UpdateLocalSwapDatastore([global::QuabeVia.OptionalAttribute()]global::Vmomi.Datastore datastore) {
         object[] args = new object[] {datastore};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.UpdateLocalSwapDatastore, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateLocalSwapDatastore([global::QuabeVia.OptionalAttribute()]global::Vmomi.Datastore datastore, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {datastore};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.UpdateLocalSwapDatastore, args);
      }
      /// <summary>
      /// Two plain bools with no OptionalAttribute, so both read false on a fresh instance until
      /// set.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Capabilities : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.DatastoreSystem.Capabilities NewInstance() {
            return (global::Vmomi.Host.DatastoreSystem.Capabilities)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreSystem.Capabilities));
         }
         protected bool mLocalDatastoreSupported;
         protected bool mVmfsExtentExpansionSupported;
         [global::QuabeVia.FilteredAsAttribute("localDatastoreSupported")]
         public bool LocalDatastoreSupported {
            get { return this.mLocalDatastoreSupported; }
            set { this.mLocalDatastoreSupported = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vmfsExtentExpansionSupported")]
         public bool VmfsExtentExpansionSupported {
            get { return this.mVmfsExtentExpansionSupported; }
            set { this.mVmfsExtentExpansionSupported = value; }
         }
      }
   }
   /// <summary>
   /// Typed wrapper over ManagedObjectArray for DatastoreSystem proxies, following the same pattern
   /// as CpuSchedulerSystemArray.
   /// </summary>
   [System.Serializable]
   public class DatastoreSystemArray : global::QuabeVia.ManagedObjectArray {
      public DatastoreSystemArray() {
      }
      public DatastoreSystemArray(int capacity) : base(capacity) {
      }
      public DatastoreSystemArray(global::Vmomi.Host.DatastoreSystem[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection with Enumerable.ToArray and does not check element types, so any
      /// ManagedObject can enter. A null collection throws ArgumentNullException.
      /// </summary>
      public DatastoreSystemArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator DatastoreSystemArray(global::Vmomi.Host.DatastoreSystem[] rhs) {
         return new DatastoreSystemArray(rhs);
      }
      /// <summary>
      /// The cast back to DatastoreSystem is the only type check on elements; a mismatched element
      /// throws InvalidCastException here.
      /// </summary>
      public new global::Vmomi.Host.DatastoreSystem this[int index] {
         get { return (global::Vmomi.Host.DatastoreSystem)GetElement(index); }
      }
      /// <summary>
      /// Without the object cast, this call would resolve to this same overload and recurse; with
      /// it, the base overload runs.
      /// </summary>
      public void Append(global::Vmomi.Host.DatastoreSystem item) {
         Append((object)item);
      }
      /// <summary>
      /// Same object-cast routing as Append; the index is passed on unchanged.
      /// </summary>
      public void Insert(int index, global::Vmomi.Host.DatastoreSystem val) {
         Insert(index, (object)val);
      }
      /// <summary>
      /// Same object-cast routing, so removal runs in the base ManagedObjectArray.
      /// </summary>
      public void Remove(global::Vmomi.Host.DatastoreSystem item) {
         Remove((object)item);
      }
   }
}
