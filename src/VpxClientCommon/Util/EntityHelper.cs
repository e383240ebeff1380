using Vmomi;
using VmomiSupport;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// What the inventory tells of an entity beyond its type.
   /// </summary>
   public static class EntityHelper
   {
      /// <summary>
      /// Whether the entity is a solution's appliance: a virtual machine or vApp that an
      /// extension manages (its configuration names the extension that manages it).
      /// </summary>
      public static bool IsSvaEntity(ManagedEntity entity)
      {
         if (entity == null || entity.Service == null || entity.Service.Inventory == null)
         {
            return false;
         }
         InventoryTreeNode node = entity.Service.Inventory.GetNode(entity);
         VirtualMachineNode vmNode = node as VirtualMachineNode;
         if (vmNode != null)
         {
            return vmNode.ManagedBy != null;
         }
         VirtualAppNode vAppNode = node as VirtualAppNode;
         return vAppNode != null && vAppNode.ManagedBy != null;
      }
   }
}
