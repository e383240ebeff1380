/*
 * Shows the network inventory context menu for a search result; unlike the datastore, folder and
 * VM menus, it hooks no rename handler and passes an empty string.
 */
using System.Collections.Generic;
using System.Drawing;
using VimSearchUI.Inventory;
using VimSearchUI.Result;
using VimSearchUI.Views;
using VmomiSupport;

namespace VpxClient.Search.InventoryImpl
{
   internal class NetworkContextMenu : InventoryContextMenuDriver
   {
      public NetworkContextMenu(Service service, IResultsView resultsView) :
         base(service, resultsView)
      {
      }

      protected override void ShowContextMenu(Point location, IList<SearchResultRow> selectedRows)
      {
         InventoryMenus.ShowNetworkMenu(location, string.Empty);
      }
   }
}
