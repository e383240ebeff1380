using System.Windows.Forms;
using QuabeVia;
using VmomiSupport;

namespace VpxClientCommon
{
   /// <summary>
   /// The nodes of the inventory tree (NavView): each node's Tag is its NodeInfo, which holds the
   /// inventory's node of the entity.
   /// </summary>
   public static class NavViewUtils
   {
      /// <summary>
      /// The inventory's node a tree node shows, or null.
      /// </summary>
      public static TopologyNode ToDataNode(this TreeNode node)
      {
         NodeInfo info = node != null ? node.Tag as NodeInfo : null;
         return info != null ? info.Node : null;
      }

      /// <summary>
      /// The entity a tree node shows, or null.
      /// </summary>
      public static ManagedObject ToManagedObject(this TreeNode node)
      {
         if (node == null)
         {
            return null;
         }
         TopologyNode dataNode = ToDataNode(node);
         if (dataNode != null)
         {
            return dataNode.Entity;
         }
         return node.Tag as ManagedObject;
      }

      /// <summary>
      /// A node that stands for no entity (and so cannot be selected as one).
      /// </summary>
      public static bool IsNonSelectableNode(TreeNode node)
      {
         return ToManagedObject(node) == null;
      }

      /// <summary>
      /// The root entity of an inventory.
      /// </summary>
      public static Vmomi.ManagedEntity GetInventoryRoot(InventoryData inventory)
      {
         return inventory.RootFolder;
      }

      /// <summary>
      /// The folder of the datacenter the tree shows in its style: the hosts and clusters of the
      /// physical view, the virtual machines of the virtual view, the datastores or the networks.
      /// </summary>
      public static Vmomi.Folder LookupChildFolderBasedOnTreeStyle(VimNavView navView, Vmomi.Datacenter datacenter)
      {
         DatacenterNode node = datacenter.Service.Inventory.GetNode(datacenter) as DatacenterNode;
         if (node == null)
         {
            return null;
         }
         InventoryTreeNode folder;
         switch (navView != null ? navView.TreeStyle : TreeStyles.Unspecified)
         {
            case TreeStyles.Virtual:
               folder = node.RootVirtualMachineFolder;
               break;
            case TreeStyles.Datastores:
               folder = node.RootDatastoreFolder;
               break;
            case TreeStyles.Networks:
               folder = node.RootNetworkFolder;
               break;
            default:
               folder = node.RootComputeResourceFolder;
               break;
         }
         return folder != null ? folder.ManagedObject as Vmomi.Folder : null;
      }
   }
}
