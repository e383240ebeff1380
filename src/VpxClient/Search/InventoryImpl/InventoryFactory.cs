using System.Collections.Generic;
using VmomiSupport;
using VimSearchUI.Inventory;
using VimSearchUI.Views;
using EvteTo.SearchControls.Configuration;

namespace VpxClient.Search.InventoryImpl
{
   /// <summary>
   /// All the menus and navigators it creates share one service and one results view.
   /// </summary>
   public class InventoryFactory : IInventoryFactory
   {
      private readonly Service mService;
      private readonly IResultsView mResultsView;
      private readonly Dictionary<SearchableType, IInventoryContextMenu> mContextMenus =
         new Dictionary<SearchableType, IInventoryContextMenu>();

      public InventoryFactory(Service service, IResultsView resultsView)
      {
         mService = service;
         mResultsView = resultsView;
      }

      #region IInventoryFactory Members

      /// <summary>
      /// Return a right concrete implementation of IInventoryContextMenu based on the matched type
      /// passed in as a parameter.  As of this writing, the following are supported (but not limited to)
      /// matched type:
      ///    - VirtualMachine
      ///    - HostSystem
      ///    - Datacenter
      ///    - Folder
      /// </summary>
      /// <param name="matchedType">The type of result (virtual machine, host, datacenter, etc...)</param>
      /// <returns>Context menu concrete implementation for the matched type.</returns>
      /// <URD id="SearchURD" item="IInventoryContextMenu Factory" />
      public IInventoryContextMenu CreateContextMenu(SearchableType matchedType)
      {
         // Other searchable types get null, so the caller has to handle a missing menu.
         IInventoryContextMenu contextMenu = null;
         // One menu is built per type and reused, so its handlers on the shared menu items and its
         // completion subscriptions are added once, not on every show.
         if (mContextMenus.TryGetValue(matchedType, out contextMenu))
         {
            return contextMenu;
         }
         switch (matchedType)
         {
            case SearchableType.VM:
               contextMenu = new VMContextMenu(mService, mResultsView);
               break;
            case SearchableType.Host:
               contextMenu = new HostContextMenu(mService, mResultsView);
               break;
            case SearchableType.VMFolder:
               contextMenu = new FolderContextMenu(mService, mResultsView);
               break;
            case SearchableType.Network:
               contextMenu = new NetworkContextMenu(mService, mResultsView);
               break;
            case SearchableType.Datastore:
               contextMenu = new DatastoreContextMenu(mService, mResultsView);
               break;
         }
         mContextMenus[matchedType] = contextMenu;
         return contextMenu;
      }


      /// <summary>
      /// Create a navigator concrete implementation to handle double clicking on result item.
      /// </summary>
      /// <returns>The concrete implementation to handle double click on result item</returns>
      /// <URD id="SearchURD" item="IInventoryNavigator Factory" />
      public IInventoryNavigator CreateNavigator()
      {
         // The navigator uses only the service and never touches the results view.
         return new InventoryNavigatorDriver(mService);
      }
      #endregion
   }
}
