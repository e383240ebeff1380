using System.Collections.Generic;
using System.Drawing;
using VimSearchUI.Inventory;
using VimSearchUI.Result;
using VimSearchUI.Views;
using VmomiSupport;
using VpxClientCommon;

namespace VpxClient.Search.InventoryImpl
{
   /// <summary>
   /// The HostContextMenu class is the IInventoryContextMenu concrete implementation for the 
   /// HostSystem type.
   /// </summary>
   /// <URD id="SearchURD" item="IInventoryContextMenu_Host" />
   internal class HostContextMenu : InventoryContextMenuDriver
   {
      /// <summary>
      /// Public constructor for HostContextMenu
      /// </summary>
      /// <URD id="SearchSRS" item="SRS-REQ-4030-3" />
      public HostContextMenu(Service service, IResultsView resultsView) : 
         base(service, resultsView)
      {
      }

      protected override void ShowContextMenu(Point location, IList<SearchResultRow> selectedRows)
      {
         // The host menu gets neither the rows nor a rename handler, so host rows cannot be
         // renamed in place from here.
         InventoryMenus.ShowHostMenu(location);
      }
   }
}
