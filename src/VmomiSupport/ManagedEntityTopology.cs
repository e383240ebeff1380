using QuabeVia;

namespace VmomiSupport {
   /// <summary>
   /// The parent and child links of a service's entities, as the inventory's Topology holds them.
   /// </summary>
   public interface ManagedEntityTopology {
      bool Exists(ManagedObject entity);
   }
}
