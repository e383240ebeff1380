// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sps.Datastore {
   /// <summary>
   /// Declares no members: everything comes from StorageLabelCapability and StorageCapability. It
   /// reads labels, queries information and associates datastores, but has none of the
   /// UpdateDescription or Destroy calls that only CustomLabelCapability adds.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SystemLabelCapability : global::Sps.Datastore.StorageLabelCapability {
      protected internal SystemLabelCapability() {
      }
   }
   /// <summary>
   /// Sits directly on ManagedObjectArray like the other arrays, so it cannot stand in for a
   /// StorageLabelCapabilityArray. Its typed indexer throws InvalidCastException for any element
   /// that is not a SystemLabelCapability.
   /// </summary>
   [System.Serializable]
   public class SystemLabelCapabilityArray : global::QuabeVia.ManagedObjectArray {
      public SystemLabelCapabilityArray() {
      }
      public SystemLabelCapabilityArray(int capacity) : base(capacity) {
      }
      public SystemLabelCapabilityArray(global::Sps.Datastore.SystemLabelCapability[] c) : base(c) {
      }
      public SystemLabelCapabilityArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator SystemLabelCapabilityArray(global::Sps.Datastore.SystemLabelCapability[] rhs) {
         return new SystemLabelCapabilityArray(rhs);
      }
      public new global::Sps.Datastore.SystemLabelCapability this[int index] {
         get { return (global::Sps.Datastore.SystemLabelCapability)GetElement(index); }
      }
      public void Append(global::Sps.Datastore.SystemLabelCapability item) {
         Append((object)item);
      }
      public void Insert(int index, global::Sps.Datastore.SystemLabelCapability val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Sps.Datastore.SystemLabelCapability item) {
         Remove((object)item);
      }
   }
}
