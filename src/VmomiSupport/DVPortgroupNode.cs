/*
 * Wraps a portgroup entity for the inventory tree: each property is one Value<T> lookup by path,
 * two of them nested under config, and ManagedObject re-types the base entity.
 */
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// A distributed port group: its key, switch and port count.
   /// </summary>
   public class DVPortgroupNode : NetworkNode, DVPortgroupNode2 {
      internal DVPortgroupNode(InventoryData inventory, Vmomi.Dvs.DistributedVirtualPortgroup portgroup)
         : base(inventory, portgroup) {
      }

      /// <summary>
      /// The cast throws InvalidCastException if Entity holds some other type.
      /// </summary>
      public new Vmomi.Dvs.DistributedVirtualPortgroup ManagedObject {
         get { return (Vmomi.Dvs.DistributedVirtualPortgroup)Entity; }
      }

      public string Key {
         get { return Value<string>("key"); }
      }

      public DistributedVirtualSwitch Dvs {
         get { return Value<DistributedVirtualSwitch>("config.distributedVirtualSwitch"); }
      }

      public int NumPorts {
         get { return Value<int>("config.numPorts"); }
      }
   }
}
