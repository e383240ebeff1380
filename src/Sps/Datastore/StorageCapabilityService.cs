// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sps.Datastore {
   /// <summary>
   /// Looks up capabilities for datastores and storage pods, reads label-capability information in
   /// bulk, and creates custom labels. Every call packs its parameters into an object array in
   /// declared order for InvokeMethod and casts the result to the declared type.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StorageCapabilityService : global::QuabeVia.ManagedObject {
      protected internal StorageCapabilityService() {
      }
      /// <summary>
      /// capability is marked Optional and goes into the argument array as is, null included. The
      /// result is cast to StorageLabelCapability's nested InformationArray, the array form of the
      /// Information type that QueryInformation returns one at a time.
      /// </summary>
      public global::Sps.Datastore.StorageLabelCapability.InformationArray QueryLabelCapabilityInfo([global::QuabeVia.OptionalAttribute()]global::Sps.Datastore.StorageLabelCapabilityArray capability) {
         object[] args = new object[] {capability};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapabilityService.QueryLabelCapabilityInfo, args);
         return (global::Sps.Datastore.StorageLabelCapability.InformationArray)rv;
      }
      /// <summary>
      /// Same descriptor and arguments as the blocking overload. The handler h is passed separately
      /// and is not part of the argument array.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryLabelCapabilityInfo([global::QuabeVia.OptionalAttribute()]global::Sps.Datastore.StorageLabelCapabilityArray capability, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {capability};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapabilityService.QueryLabelCapabilityInfo, args);
      }
      /// <summary>
      /// Takes a single Datastore, not an array. The StorageCapabilityArray result holds base-typed
      /// handles, so label-specific members need a downcast, and a wrong downcast throws
      /// InvalidCastException.
      /// </summary>
      public global::Sps.Datastore.StorageCapabilityArray QueryDatastoreCapability(global::Vmomi.Datastore datastore) {
         object[] args = new object[] {datastore};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapabilityService.QueryDatastoreCapability, args);
         return (global::Sps.Datastore.StorageCapabilityArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryDatastoreCapability(global::Vmomi.Datastore datastore, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {datastore};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapabilityService.QueryDatastoreCapability, args);
      }
      /// <summary>
      /// Mirrors QueryDatastoreCapability for a single StoragePod, with its own descriptor and the
      /// same StorageCapabilityArray result type.
      /// </summary>
      public global::Sps.Datastore.StorageCapabilityArray QueryStoragePODCapability(global::Vmomi.StoragePod pod) {
         object[] args = new object[] {pod};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapabilityService.QueryStoragePODCapability, args);
         return (global::Sps.Datastore.StorageCapabilityArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryStoragePODCapability(global::Vmomi.StoragePod pod, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {pod};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapabilityService.QueryStoragePODCapability, args);
      }
      /// <summary>
      /// label is required and description is Optional. They go in as label then description, and
      /// that order must match the descriptor. The returned CustomLabelCapability's description can
      /// later be changed through its UpdateDescription.
      /// </summary>
      public global::Sps.Datastore.CustomLabelCapability CreateCustomLabelCapability(string label, [global::QuabeVia.OptionalAttribute()]string description) {
         object[] args = new object[] {label, description};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapabilityService.CreateCustomLabelCapability, args);
         return (global::Sps.Datastore.CustomLabelCapability)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateCustomLabelCapability(string label, [global::QuabeVia.OptionalAttribute()]string description, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {label, description};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapabilityService.CreateCustomLabelCapability, args);
      }
   }
   /// <summary>
   /// Derives from ManagedObjectArray. Its ICollection constructor copies through ToArray, so later
   /// changes to the source collection do not reach this array.
   /// </summary>
   [System.Serializable]
   public class StorageCapabilityServiceArray : global::QuabeVia.ManagedObjectArray {
      public StorageCapabilityServiceArray() {
      }
      public StorageCapabilityServiceArray(int capacity) : base(capacity) {
      }
      public StorageCapabilityServiceArray(global::Sps.Datastore.StorageCapabilityService[] c) : base(c) {
      }
      public StorageCapabilityServiceArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator StorageCapabilityServiceArray(global::Sps.Datastore.StorageCapabilityService[] rhs) {
         return new StorageCapabilityServiceArray(rhs);
      }
      public new global::Sps.Datastore.StorageCapabilityService this[int index] {
         get { return (global::Sps.Datastore.StorageCapabilityService)GetElement(index); }
      }
      public void Append(global::Sps.Datastore.StorageCapabilityService item) {
         Append((object)item);
      }
      public void Insert(int index, global::Sps.Datastore.StorageCapabilityService val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Sps.Datastore.StorageCapabilityService item) {
         Remove((object)item);
      }
   }
}
