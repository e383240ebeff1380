using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// A compute resource: its hosts and its root resource pool.
   /// </summary>
   public class ComputeResourceNode : InventoryTreeNode {
      internal ComputeResourceNode(InventoryData inventory, ComputeResource computeResource)
         : base(inventory, computeResource) {
      }

      public new ComputeResource ManagedObject {
         get { return (ComputeResource)Entity; }
      }

      /// <summary>
      /// The node of the resource's first host, the only one of a standalone host's resource.
      /// </summary>
      public HostSystemNode HostSystemNode {
         get {
            HostSystemArray hosts = Value<HostSystemArray>("host");
            if (hosts == null || hosts.Count == 0) {
               return null;
            }
            return Owner.GetNode(hosts[0]) as HostSystemNode;
         }
      }

      public ResourcePoolNode RootResourcePool {
         get { return NodeAt("resourcePool") as ResourcePoolNode; }
      }
   }
}
