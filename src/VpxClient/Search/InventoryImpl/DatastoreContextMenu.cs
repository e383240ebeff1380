using System.Collections.Generic;
using System.Drawing;
using VimSearchUI.Inventory;
using VimSearchUI.Result;
using VimSearchUI.Views;
using VmomiSupport;
using VpxClient.Common.Util;

namespace VpxClient.Search.InventoryImpl
{
   /// <summary>
   /// The DatastoreContextMenu class is the IInventoryContextMenu concrete implementation for
   /// the Datastore type.
   /// </summary>
   internal class DatastoreContextMenu : InventoryContextMenuDriver
   {
      /// <summary>
      /// Public constructor for DatastoreContextMenu
      /// </summary>
      public DatastoreContextMenu(Service service, IResultsView resultsView) : 
         base(service, resultsView)
      {
      }

      /// <summary>
      /// Overridden Show method of IInventoryContextMenu class.  This method will be called
      /// when a user selects the context menu for the selected row.  The implementation,
      /// if invoked, will display the Datastore context menu.
      /// </summary>
      /// <param name="location">
      /// The azimuth point where the left mouse is clicked.
      /// </param>
      protected override void ShowContextMenu(Point location, IList<SearchResultRow> selectedRows)
      {
         // The datastore menu shows a rename item, which is wired to inline row editing.
         InventoryMenus.ShowDatastoreMenu(location, true);
         InventoryMenus.DatastoreRename.Click -= ResultItemRenameClicked;
         InventoryMenus.DatastoreRename.Click += ResultItemRenameClicked;
      }
   }
}
