using QuabeVia;
using VmomiSupport;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// What the inventory's views share: the entity whose node the tree expands once it shows it,
   /// and the one whose name it lets the user edit then (both set by the commands that make a new
   /// entity, taken by the tree); guest names; whether an entity is in a cluster that balances
   /// its load.
   /// </summary>
   public class InventoryCommon
   {
      private static ManagedObject sPendingExpandObject;
      private static ManagedObject sPendingEditObject;

      public static ManagedObject PendingExpandObject
      {
         get { return sPendingExpandObject; }
         set { sPendingExpandObject = value; }
      }

      public static ManagedObject PendingEditObject
      {
         get { return sPendingEditObject; }
         set { sPendingEditObject = value; }
      }

      /// <summary>
      /// A guest's name as shown: without the spaces around it; empty for none.
      /// </summary>
      public static string PrettyPrintGuestOS(string name)
      {
         return name == null ? string.Empty : name.Trim();
      }

      /// <summary>
      /// Whether the entity (a virtual machine by its resource pool) lies in a cluster with load
      /// balancing on.
      /// </summary>
      public static bool IsInDrsCluster(ManagedObject entity)
      {
         if (entity == null || entity.Service == null || entity.Service.Inventory == null)
         {
            return false;
         }
         InventoryData inventory = entity.Service.Inventory;
         ManagedObject current = entity;
         VirtualMachineNode vmNode = inventory.GetNode(entity) as VirtualMachineNode;
         if (vmNode != null)
         {
            current = vmNode.ResourcePool;
         }
         while (current != null)
         {
            if (current is Vmomi.ClusterComputeResource)
            {
               ClusterNode node = inventory.GetNode(current) as ClusterNode;
               return node != null && node.DrsConfig != null && node.DrsConfig.Enabled == true;
            }
            current = inventory.Topology.ParentOf(current);
         }
         return false;
      }
   }
}
