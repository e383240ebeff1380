/*
 * Wraps a datacenter in the inventory tree and reaches its four root folders, each found by name
 * through NodeAt, so callers go from a datacenter straight to the folder node they need.
 */
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// A datacenter and the nodes of its four root folders.
   /// </summary>
   public class DatacenterNode : InventoryTreeNode {
      internal DatacenterNode(InventoryData inventory, Datacenter datacenter) : base(inventory, datacenter) {
      }

      /// <summary>
      /// Hides the base member to return the same entity typed as a Datacenter.
      /// </summary>
      public new Datacenter ManagedObject {
         get { return (Datacenter)Entity; }
      }

      public InventoryTreeNode RootVirtualMachineFolder {
         get { return NodeAt("vmFolder"); }
      }

      public InventoryTreeNode RootComputeResourceFolder {
         get { return NodeAt("hostFolder"); }
      }

      public InventoryTreeNode RootDatastoreFolder {
         get { return NodeAt("datastoreFolder"); }
      }

      public InventoryTreeNode RootNetworkFolder {
         get { return NodeAt("networkFolder"); }
      }
   }
}
