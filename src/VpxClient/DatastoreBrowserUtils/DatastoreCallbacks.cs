/*
 * Connects a datastore browser view to the client's inventory commands. Registration installs the
 * register-VM, export-media and import-media callbacks and a context-menu handler on the view's
 * list, and UnregisterAllCallbacks reverses this. When a menu is requested, the selection is split
 * into datastores and storage pods. A mixed selection shows no menu. Otherwise a VimContext
 * carrying the list's managed object, the selection and any details is set on the shared menus,
 * the matching menu is shown, and its rename item may be wired to start in-place editing of the
 * first column.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Vmomi;
using Vmomi.Host;

using VmomiSupport;
using Service = VmomiSupport.Service;


using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.DatastoreBrowserClient;

using EvteTo.Vim.Ui.Framework;

namespace VpxClient.DatastoreBrowserUtils
{
   public class DatastoreCallbacks
   {
      /// <summary>
      /// These are static, so one handler per menu kind is shared by all datastore lists. Each menu
      /// opening detaches the previous handler before attaching a new one.
      /// </summary>
      private static EventHandler s_datastoreRenameHandler;
      private static EventHandler s_storagePodRenameHandler;
      #region RegisterVM callback

      /// <summary>
      /// Wraps the given service in a new context for the wizard. The wizard is disposed after Run
      /// returns.
      /// </summary>
      public static void RegisterVMCallback(Form parentForm, string pathName, bool asTemplate, Service service)
      {
         VimContextImpl vimContext = new VimContextImpl();
         vimContext.Service = service;
         using (RegisterVmWizard wizard = new RegisterVmWizard(pathName, asTemplate))
         {
            wizard.VimContext = vimContext;
            wizard.Run(parentForm);
         }
      }

      #endregion

      #region DatastoreView Explorer Menu helpers
      public static void DatastoreBrowserContextMenuActivated(VpxClientCommon.DatastoreList datastoreList, System.Drawing.Point pt, DiskPartitionInfoArray diskInfoArray)
      {
         ArrayList selection = datastoreList.GetSelection();
         InventoryContextMenus c = InventoryContextMenus.Instance;

         ArrayList dsSelection;
         ArrayList podSelection;

         SplitSelection(selection, out dsSelection, out podSelection);

         // A selection mixing datastores and pods is only traced, and no menu is shown.
         if (dsSelection.Count > 0 && podSelection.Count > 0)
         {
            VpxDebug.Log.Trace(
               "DatastoreCallbacks -- help, I don't know what to do!");
            return;
         }

         VpxClientCommon.DatastoreList.DatastoreItemInfo dsItemInfo;

         if (dsSelection.Count > 0)
         {
            // The subscription lasts only while the menu is shown. A new delegate for the same
            // target and method compares equal, so the later -= removes it.
            InventoryContextMenus.BeforeShowingContextMenu +=
               new InventoryContextMenus.BeforeShowingContextMenuDelegate(datastoreList.OnBeforeShowingContextMenu);
            // Details come from the first selected item only.
            dsItemInfo = datastoreList.GetDatastoreItemInfo(datastoreList.SelectedItems[0]);
            c.VimContext = ConstructVimContextFrom(
               datastoreList.ManagedObject,
               selection, dsItemInfo,
               diskInfoArray);

            // The datastore is treated as accessible when its item info or summary is missing.
            bool datastoreAccessible = true;
            if (dsItemInfo != null && dsItemInfo.summary != null)
            {
               datastoreAccessible = dsItemInfo.summary.Accessible;
            }
            c.ShowDatastoreMenu(pt, datastoreAccessible);
            InventoryContextMenus.BeforeShowingContextMenu -=
               new InventoryContextMenus.BeforeShowingContextMenuDelegate(datastoreList.OnBeforeShowingContextMenu);

            if (s_datastoreRenameHandler != null)
            {
               c.DatastoreRename.Click -= s_datastoreRenameHandler;
               s_datastoreRenameHandler = null;
            }
            // Rename is wired only when column 0 is visible and at most one item is selected.
            // Otherwise the rename item is left without a handler from this class.
            if (!datastoreList.ColumnHidden(0) && selection.Count <= 1)
            {
               // The Click handler is kept so the next menu opening detaches it from the shared rename item.
               s_datastoreRenameHandler =
                   delegate(object sender, EventArgs e)
                   {
                      // Reads SelectedItems[0] when the click happens, not when the menu opens,
                      // and edits column 0.
                      datastoreList.CreateTextBox(datastoreList.SelectedItems[0], 0);
                   };
               c.DatastoreRename.Click += s_datastoreRenameHandler;

            }
         }
         else if (podSelection.Count > 0)
         {
            InventoryContextMenus.BeforeShowingContextMenu +=
               new InventoryContextMenus.BeforeShowingContextMenuDelegate(datastoreList.OnBeforeShowingContextMenu);
            // Pods get no item info or disk partition data in their context.
            c.VimContext = ConstructVimContextFrom(
               datastoreList.ManagedObject, 
               selection, 
               null, 
               null);
            c.ShowStoragePodMenu(pt);
            InventoryContextMenus.BeforeShowingContextMenu -=
               new InventoryContextMenus.BeforeShowingContextMenuDelegate(datastoreList.OnBeforeShowingContextMenu);

            if (s_storagePodRenameHandler != null)
            {
               c.StoragePodRename.Click -= s_storagePodRenameHandler;
               s_storagePodRenameHandler = null;
            }
            if (!datastoreList.ColumnHidden(0) && selection.Count <= 1)
            {
               s_storagePodRenameHandler =
                   delegate(object sender, EventArgs e)
                   {
                      datastoreList.CreateTextBox(datastoreList.SelectedItems[0], 0);
                   };
               c.StoragePodRename.Click += s_storagePodRenameHandler;
            }
         }
      }

      /// <summary>
      /// A null selection yields two empty lists. Items of any other type are traced and dropped
      /// here, but they still reach ConstructVimContextFrom through the full selection.
      /// </summary>
      private static void SplitSelection(ArrayList selection, out ArrayList datastores, out ArrayList pods)
      {
         datastores = new ArrayList();
         pods = new ArrayList();

         if (selection != null)
         {
            foreach (object item in selection)
            {
               if (item is Datastore)
               {
                  datastores.Add(item);
               }
               else if (item is Vmomi.StoragePod)
               {
                  pods.Add(item);
               }
               else
               {
                  VpxDebug.Log.Trace("DatastoreCallbacks::SplitSelection -- found invalid object type!");
               }
            }
         }
      }

      /// <summary>
      /// Pair each call with UnregisterAllCallbacks on the same view. Every registration adds
      /// another context-menu subscription.
      /// </summary>
      public static void RegisterAllCallbacksAndClipboard(VpxClientCommon.DatastoreView view, VpxClientCommon.DatastoreBrowserClient.DatastoreBrowserClipboard clipBoard)
      {
         view.Clipboard = clipBoard;
         view.RegisterVMCallback = new VpxClientCommon.DatastoreBrowserClient.DatastoreExplorerControl.RegisterSelectedVMHandler(DatastoreCallbacks.RegisterVMCallback);
         view.ExportMediaCallback = new VpxClientCommon.DatastoreBrowserClient.DatastoreExplorerControl.ExportMediaToLibraryHandler(DatastoreCallbacks.ExportMediaCallback);
         view.ImportMediaCallback = new VpxClientCommon.DatastoreBrowserClient.DatastoreExplorerControl.ImportMediaFromLibraryHandler(DatastoreCallbacks.ImportMediaCallback);

         view.List.OnContextMenuActivated +=
            new VpxClientCommon.DatastoreList.OnContextMenuActivate(DatastoreBrowserContextMenuActivated);
      }

      public static void UnregisterAllCallbacks(DatastoreView view)
      {
         view.Clipboard = null;

         view.RegisterVMCallback = null;
         view.ExportMediaCallback = null;
         view.ImportMediaCallback = null;

         view.List.OnContextMenuActivated -=
            new VpxClientCommon.DatastoreList.OnContextMenuActivate(DatastoreBrowserContextMenuActivated);
      }

      public static void ExportMediaCallback(Datastore ds, string datastorePath, ExportMediaMode mode, Vmomi.Host.DatastoreBrowser.FileInfo fileInfo)
      {
         // Publish goes to PublishMedia; any other mode exports to the library.
         if (mode == ExportMediaMode.Publish)
         {
            Common.UiCommands.ImageLibrary.PublishMedia(ds, datastorePath, fileInfo);
         }
         else
         {
            Common.UiCommands.ImageLibrary.ExportMediaToLibrary(ds, datastorePath, fileInfo);
         }
      }

      public static void ImportMediaCallback(Datacenter dc, string destinationPath, ParameterizedThreadStart refreshMethod)
      {
         Common.UiCommands.ImageLibrary.SaveToSelectedDatastore(dc, destinationPath, refreshMethod);
      }

      /// <summary>
      /// This method construct a vimcontext instance with the datastorebrowser(mo) as property.
      /// </summary>
      /// <param name="selection">selected list view items</param>
      /// <param name="diskInfoArray">array of all available disk partitions</param>
      private static VimContext ConstructVimContextFrom(QuabeVia.ManagedObject mo, ArrayList selection, VpxClientCommon.DatastoreList.DatastoreItemInfo dsItemInfo, DiskPartitionInfoArray diskInfoArray)
      {
         // mo must be non-null because its Service is read. Properties are added in this order:
         // object, selection, disk info, item info. Null arguments are skipped.
         VimContextImpl vimContext = new VimContextImpl();
         vimContext.Service = mo.Service;
         DynamicPropertySetImpl dynamicprops = new DynamicPropertySetImpl();
         dynamicprops.AddProperty(mo);

         if (selection != null)
         {
            dynamicprops.AddProperty(selection);
         }

         if (diskInfoArray != null)
         {
            dynamicprops.AddProperty(diskInfoArray);
         }
         if (dsItemInfo != null)
         {
            dynamicprops.AddProperty(dsItemInfo);
         }
         vimContext.Data = dynamicprops;
         return vimContext;
      }
      #endregion
   }
}
