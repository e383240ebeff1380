using System.Collections.Generic;
using System.Drawing;
using System;
using VimSearchUI.Inventory;
using VimSearchUI.Result;
using VimSearchUI.Views;
using QuabeVia;
using VmomiSupport;
using VmomiSupport.MetaTypes;

namespace VpxClient.Search.InventoryImpl
{
   /// <summary>
   /// The VMContextMenu class is the IInventoryContextMenu concrete implementation for
   /// the VirtualMacine type.
   /// </summary>
   /// <URD id="SearchURD" item="IInventoryContextMenu_VM" />
   internal class VMContextMenu : InventoryContextMenuDriver
   {
      /// <summary>
      /// Public constructor for VMContextMenu
      /// </summary>
      /// <URD id="SearchSRS" item="SRS-REQ-4030-2" />
      public VMContextMenu(Service service, IResultsView resultsView) : 
         base(service, resultsView)
      {
      }

      /// <summary>
      /// Returns an empty string when the row has no annotation value.
      /// </summary>
      private static String GetVmNote(SearchResultRow selectedRow)
      {
         String note = String.Empty;
         PropertyPath propPath = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Annotation;
         Object prop = selectedRow[propPath];
         if (prop != null)
         {
            note = prop.ToString();
         }

         return note;
      }

      /// <summary>
      /// Overridden Show method of IInventoryContextMenu class.  This method will be called
      /// when a user selects the context menu for the selected row.  The implementation,
      /// if invoked, will display the VM context menu.
      /// </summary>
      /// <param name="location">
      /// The azimuth point where the left mouse is clicked.
      /// </param>
      /// <URD id="SearchURD" item="VM Context" />
      protected override void ShowContextMenu(Point location, IList<SearchResultRow> selectedRows)
      {
         // An empty selection opens no menu.
         if (selectedRows.Count > 0)
         {
            // since this is a same-type context menu, all rows will have the same service,
            // we can only need the first one.
            String note = GetVmNote(selectedRows[0]);
            InventoryMenus.ShowVmMenu(location, true, false, note);
            // The handlers are replaced each time the menu is shown. Rename raises the results view's
            // row editor, not a dialog.
            InventoryMenus.VmRename.Click -= ResultItemRenameClicked;
            InventoryMenus.VmRename.Click += ResultItemRenameClicked;
            InventoryMenus.TemplateRename.Click -= ResultItemRenameClicked;
            InventoryMenus.TemplateRename.Click += ResultItemRenameClicked;
         }
      }
   }
}
