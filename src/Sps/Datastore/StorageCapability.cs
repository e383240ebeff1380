// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sps.Datastore {
   /// <summary>
   /// Base managed type for storage capabilities: StorageLabelCapability and, through it, the
   /// custom and system label capabilities all inherit AssociateDatastore and DissociateDatastore
   /// from here.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StorageCapability : global::QuabeVia.ManagedObject {
      protected internal StorageCapability() {
      }
      /// <summary>
      /// The whole DatastoreArray fills the single slot of the argument array as one object, not
      /// spread into separate arguments.
      /// </summary>
      public void AssociateDatastore(global::Vmomi.DatastoreArray datastore) {
         object[] args = new object[] {datastore};
         InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapability.AssociateDatastore, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AssociateDatastore(global::Vmomi.DatastoreArray datastore, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {datastore};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapability.AssociateDatastore, args);
      }
      /// <summary>
      /// Has the same argument shape as AssociateDatastore and differs only in its descriptor, so
      /// an array used to associate can be passed back unchanged to dissociate.
      /// </summary>
      public void DissociateDatastore(global::Vmomi.DatastoreArray datastore) {
         object[] args = new object[] {datastore};
         InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapability.DissociateDatastore, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation DissociateDatastore(global::Vmomi.DatastoreArray datastore, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {datastore};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapability.DissociateDatastore, args);
      }
   }
   /// <summary>
   /// Because StorageCapabilityService returns this type, the typed indexer yields
   /// StorageCapability. Elements that are label capabilities must be cast down to
   /// StorageLabelCapability to reach GetLabel.
   /// </summary>
   [System.Serializable]
   public class StorageCapabilityArray : global::QuabeVia.ManagedObjectArray {
      public StorageCapabilityArray() {
      }
      public StorageCapabilityArray(int capacity) : base(capacity) {
      }
      public StorageCapabilityArray(global::Sps.Datastore.StorageCapability[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection and throws ArgumentNullException on null.
      /// Non-StorageCapability elements get in, but reading them through the typed indexer throws
      /// InvalidCastException.
      /// </summary>
      public StorageCapabilityArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator StorageCapabilityArray(global::Sps.Datastore.StorageCapability[] rhs) {
         return new StorageCapabilityArray(rhs);
      }
      public new global::Sps.Datastore.StorageCapability this[int index] {
         get { return (global::Sps.Datastore.StorageCapability)GetElement(index); }
      }
      /// <summary>
      /// Casting to object keeps overload resolution from choosing this method again, which would
      /// otherwise recurse without end.
      /// </summary>
      public void Append(global::Sps.Datastore.StorageCapability item) {
         Append((object)item);
      }
      public void Insert(int index, global::Sps.Datastore.StorageCapability val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Sps.Datastore.StorageCapability item) {
         Remove((object)item);
      }
   }
}
