/*
 * Lets plugins read a property of a managed object from the client's inventory cache. The plugin's
 * reference is resolved against the service, and the property path is followed from its inventory
 * node. The value is then returned as XML. The Service property has to be set before any lookup.
 */
using System;
using QuabeVia;
using VmomiSupport;
using VmomiSupport.Inventory;
using EvteTo.VIClient.Plugins;

namespace VpxClient.PluginManager
{
   internal class PropertyCacheImpl : PropertyCache {

      #region Member Variables
      private Service mService;
      #endregion Member Variables


      #region Properties
      public Service Service {
         set { mService = value; }
      }
      #endregion Properties


      #region PropertyCache Members

      /// <summary>
      /// Returns null when the object is not in the inventory, has no node, or the property value
      /// is null.
      /// </summary>
      public string GetValue(EvteTo.VIClient.Plugins.ManagedObjectReference propertyOwner, string propertyPath) {
         VpxDebug.Assert(mService != null);

         ManagedObject mo = Utils.ToManagedObject(propertyOwner, mService);
         if (!mService.Inventory.Contains(mo)) {
            return null;
         }

         InventoryTreeNode node = mService.Inventory.GetNode(mo);
         if (node == null) {
            return null;
         }

         object value = VmomiSupport.Inventory.Utils.GetPropertyValue(node, propertyPath);
         if (value == null) {
            return null;
         }

         return mService.TypeDomainConverter.FromObjectToXml (value);
      }

      #endregion
   }
}
