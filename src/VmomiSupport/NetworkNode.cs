using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// A network of the inventory (a distributed port group is one too).
   /// </summary>
   public class NetworkNode : InventoryTreeNode {
      internal NetworkNode(InventoryData inventory, Network network) : base(inventory, network) {
      }
   }
}
