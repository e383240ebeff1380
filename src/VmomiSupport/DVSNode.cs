/*
 * Wraps a switch entity: each property is one Value<T> lookup by path, and ManagedObject hides the
 * base member to return Entity as DistributedVirtualSwitch.
 */
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// A distributed switch: its id, capability, port count and uplink port groups.
   /// </summary>
   public class DVSNode : InventoryTreeNode, DVSNode2 {
      internal DVSNode(InventoryData inventory, DistributedVirtualSwitch dvs) : base(inventory, dvs) {
      }

      public new DistributedVirtualSwitch ManagedObject {
         get { return (DistributedVirtualSwitch)Entity; }
      }

      public string Uuid {
         get { return Value<string>("uuid"); }
      }

      public DistributedVirtualSwitch.Capability Capability {
         get { return Value<DistributedVirtualSwitch.Capability>("capability"); }
      }

      /// <summary>
      /// The port count comes from summary.numPorts here, a different path from the config.numPorts
      /// that DVPortgroupNode reads.
      /// </summary>
      public int NumPorts {
         get { return Value<int>("summary.numPorts"); }
      }

      public Vmomi.Dvs.DistributedVirtualPortgroupArray UplinkPGs {
         get { return Value<Vmomi.Dvs.DistributedVirtualPortgroupArray>("config.uplinkPortgroup"); }
      }
   }
}
