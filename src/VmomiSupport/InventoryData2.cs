using QuabeVia;

namespace VmomiSupport {
   /// <summary>
   /// An inventory that also tells when an entity has come into it with the entities above it,
   /// so that a view waiting for it can show it.
   /// </summary>
   public interface InventoryData2 {
      event NotifyHandler<ManagedObject> PriorAncestrallyAvailable;
   }
}
