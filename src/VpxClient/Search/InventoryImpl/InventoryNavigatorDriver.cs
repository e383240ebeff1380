using VmomiSupport;
using QuabeVia;
using VpxClient.Common;
using VimSearchUI.Inventory;

namespace VpxClient.Search.InventoryImpl
{
   /// <URD id="SearchURD" item="IInventoryNavigator" />
   class InventoryNavigatorDriver : InventoryDriver, IInventoryNavigator
   {
      /// <summary>
      /// Public constructor for InventoryNavigatorDriver
      /// </summary>
      /// <param name="service">
      /// The service for which this navigator logic will take effect on.
      /// </param>
      public InventoryNavigatorDriver(Service service) : 
         base(service)
      {
      }

      /// <summary>
      /// Implementation to the NavigateTo method (double clicking on a Search result item)
      /// </summary>
      /// <param name="matchedObject">The target object to navigate to</param>
      public void NavigateTo(ManagedObject matchedObject)
      {
         // Without a running application this does nothing, with no error shown.
         if (matchedObject != null && Globals.TheApp != null)
         {
            Vmomi.ManagedEntity mo = matchedObject as Vmomi.ManagedEntity;
            // Something that is not a managed entity, or has been removed from the topology, shows
            // a not-found error.
            if (mo != null && mo.Service.Inventory.Topology.Exists(mo))
            {
               Globals.TheApp.NavigateTo(mo);
            }
            else
            {
               VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("Search.InventoryImpl.InventoryNavigatorService.ManagedObjectNotFound"));
            }
         }
      }
   }
}
