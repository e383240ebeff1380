using System.Collections.Generic;
using System.Drawing;
using VimSearchUI.Inventory;
using VimSearchUI.Result;
using VimSearchUI.Views;
using VmomiSupport;
using VpxClientCommon;
using VimSearchUI.Common;

namespace VpxClient.Search.InventoryImpl
{
   /// <summary>
   /// The FolderContextMenu class is the IInventoryContextMenu concrete implementation for
   /// the Datacenter type.  The Datacenter type is same as the Folder type as long as the group type
   /// is set to EntityType.Datacenter.
   /// </summary>
   /// <URD id="SearchURD" item="IInventoryContextMenu_Datacenter" />
   internal class FolderContextMenu : InventoryContextMenuDriver
   {
      /// <summary>
      /// Public constructor for FolderContextMenu
      /// </summary>
      /// <URD id="SearchSRS" item="SRS-REQ-4030-4" />
      public FolderContextMenu(Service service, IResultsView resultsView) : 
         base(service, resultsView)
      {
      }

      /// <summary>
      /// Overridden Show method of IInventoryContextMenu class.  This method will be called
      /// when a user selects the context menu for the selected row.  The implementation,
      /// if invoked, will display the Folder context menu.
      /// </summary>
      /// <param name="location">
      /// The azimuth point where the left mouse is clicked.
      /// </param>
      /// <URD id="SearchURD" item="Dc Context" />
      /// <URD id="SearchURD" item="Folder Context" />
      protected override void ShowContextMenu(Point location, IList<SearchResultRow> selectedRows)
      {
         // The menu is shown first; Remove is enabled or disabled only after that.
         InventoryMenus.ShowSearchResultFolderMenu(location);
         InventoryMenus.GroupRename.Click -= ResultItemRenameClicked;
         InventoryMenus.GroupRename.Click += ResultItemRenameClicked;
         bool disableRemoveButton = false;
         // Remove is disabled when VM folders are mixed with other folders. For example, a VM
         // folder and a host folder give counts 1 of 2, and the loop stops. When the VM folder
         // comes second, the mismatch is only found on that second row.
         if(selectedRows.Count > 1)
         {
            int numOfVMFolders = 0;
            int numOfRows = 0;
            foreach (SearchResultRow selectedRow in selectedRows)
            {
               ++numOfRows;
               // The cast assumes every folder result row matches a Folder entity; any other
               // entity type throws here.
               System.Type currentFolderType = VimSearchUI.Common.Utils.GetFolderChildType(selectedRow.Properties, (Vmomi.Folder)selectedRow.MatchedObject.Entity);
               if (currentFolderType == typeof(VmomiSupport.MetaTypes.Vmomi.VirtualMachine))
               {
                  ++numOfVMFolders;
               }
               if ((numOfVMFolders > 0) && (numOfVMFolders != numOfRows))
               {
                  disableRemoveButton = true;
                  break;
               }
            }
         }
         // Enabled again on each show, so the state from an earlier selection does not carry over.
         InventoryMenus.GroupRemove.Enabled = !disableRemoveButton;
      }
   }
} 
