using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// A resource pool: counts of the pools and virtual machines directly in it.
   /// </summary>
   public class ResourcePoolNode : InventoryTreeNode {
      internal ResourcePoolNode(InventoryData inventory, ResourcePool pool) : base(inventory, pool) {
      }

      public new ResourcePool ManagedObject {
         get { return (ResourcePool)Entity; }
      }

      /// <summary>
      /// The pools (vApps too) whose parent is this pool.
      /// </summary>
      public int NumRPs {
         get {
            int count = 0;
            foreach (TopologyNode child in Children) {
               if (child.Entity is ResourcePool) {
                  count++;
               }
            }
            return count;
         }
      }

      /// <summary>
      /// The virtual machines whose resource pool is this pool.
      /// </summary>
      public int NumVMs {
         get { return Owner.VirtualMachinesIn(ManagedObject, false).Count; }
      }

      public int NumRunningVMs {
         get { return Owner.VirtualMachinesIn(ManagedObject, true).Count; }
      }
   }
}
