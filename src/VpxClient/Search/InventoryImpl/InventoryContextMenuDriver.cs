using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System;
using System.Windows.Forms;
using QuabeVia.Utils;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClientCommon.Util;
using QuabeVia;
using VmomiSupport;
using VpxClientCommon;
using EvteTo.SearchControls.Configuration;
using VimSearchUI.Inventory;
using VimSearchUI.Result;
using VimSearchUI.Views;
using VpxClient.Common.Util;
using VmomiMeta = VmomiSupport.MetaTypes.Vmomi;


namespace VpxClient.Search.InventoryImpl
{
   /// <summary>
   /// Base for the per-type search result menus. Each instance subscribes to task and async
   /// completion events in its constructor and never unsubscribes, so every created menu keeps
   /// reacting to finished operations.
   /// </summary>
   internal abstract class InventoryContextMenuDriver : InventoryDriver,
                                                        IInventoryContextMenu
   {
      #region Instance variables

      //Inventory multi-select menu
      private VimInventoryContextMenus mInventoryMenus;
      private readonly IResultsView mResultsView;

      // SameType actions
      private static readonly Set<MethodName> mApplicableMethods;

      // SameType deleting actions
      private static readonly Set<MethodName> mDeletingMethods;

      #endregion 

      #region Instance properties

      /// <summary>
      /// Null until Show has run with a selection that yields a service; subclasses read it only
      /// from ShowContextMenu, which runs after it is set.
      /// </summary>
      protected VimInventoryContextMenus InventoryMenus
      {
         get { return mInventoryMenus; }
      }

      #endregion

      #region Static Constructor

      // Static constructor used to initialize various static objects
      static InventoryContextMenuDriver()
      {
         // Every method that removes rows also has to be in mApplicableMethods. The completion
         // handler checks the deleting set first, so a method in both sets is deleted, never
         // updated.
         mApplicableMethods = new Set<MethodName>();
         mDeletingMethods = new Set<MethodName>();

         // VMs
         mApplicableMethods.Add(VmomiMeta.VirtualMachine.PowerOn);
         // This is a datacenter-level power on. Its affected objects come from the array in its
         // first argument, not from its target.
         mApplicableMethods.Add(VmomiMeta.Datacenter.PowerOnVm);
         mApplicableMethods.Add(VmomiMeta.VirtualMachine.PowerOff);
         mApplicableMethods.Add(VmomiMeta.VirtualMachine.Reset);
         mApplicableMethods.Add(VmomiMeta.VirtualMachine.Suspend);

         // We need the 2 removal tasks to pursue structural update to
         // remove corresponding objects from the Visual List
         mApplicableMethods.Add(VmomiMeta.VirtualMachine.Unregister);
         mApplicableMethods.Add(VmomiMeta.VirtualMachine.Destroy);
         // A migrated VM still exists and matches, so its row is refreshed, not removed.
         mApplicableMethods.Add(VmomiMeta.VirtualMachine.Migrate);

         // In VC, when I migrate a VM, the same VM is displayed in the new location
         // In VC, I can move a VM around while the browser is active and can see
         // the new data show up incrementally.
         mDeletingMethods.Add(VmomiMeta.VirtualMachine.Unregister);
         mDeletingMethods.Add(VmomiMeta.VirtualMachine.Destroy);

         mApplicableMethods.Add(VmomiMeta.VirtualMachine.Reconfigure);
         mApplicableMethods.Add(VmomiMeta.VirtualMachine.MarkAsTemplate);
         mApplicableMethods.Add(VmomiMeta.VirtualMachine.MarkAsVirtualMachine);
         mApplicableMethods.Add(VmomiMeta.VirtualMachine.Clone);
         mApplicableMethods.Add(VmomiMeta.VirtualMachine.TerminateFaultTolerantVM);
         mApplicableMethods.Add(VmomiMeta.VirtualMachine.DisableSecondary);
         mApplicableMethods.Add(VmomiMeta.VirtualMachine.CreateSecondary);
         mApplicableMethods.Add(VmomiMeta.VirtualMachine.TurnOffFaultTolerance);
         mApplicableMethods.Add(VmomiMeta.VirtualMachine.MakePrimary);

         // Hosts
         mApplicableMethods.Add(VmomiMeta.HostSystem.EnterMaintenanceMode);
         mApplicableMethods.Add(VmomiMeta.HostSystem.ExitMaintenanceMode);
         mApplicableMethods.Add(VmomiMeta.HostSystem.EnterStandbyMode);
         mApplicableMethods.Add(VmomiMeta.HostSystem.ExitStandbyMode);

         // Note that although we don't support Destroy on Host in the Inventory
         // the invocation for Host Remove is a Host destroy, and we want the VisualList
         // to be structurally updated
         mApplicableMethods.Add(VmomiMeta.HostSystem.Destroy);
         // Host remove runs as a Destroy on the host, so its row has to be dropped from the result
         // list.
         mDeletingMethods.Add(VmomiMeta.HostSystem.Destroy);
            
         // Add this method to the list of applicable methods because we want to call UpdateRow on the search result
         mApplicableMethods.Add(VmomiMeta.HostSystem.Disconnect);
         mApplicableMethods.Add(VmomiMeta.HostSystem.Reconnect);

         // Folders
         mApplicableMethods.Add(VmomiMeta.Folder.UnregisterAndDestroy);
         mApplicableMethods.Add(VmomiMeta.Folder.Destroy);
         mDeletingMethods.Add(VmomiMeta.Folder.UnregisterAndDestroy);
         mDeletingMethods.Add(VmomiMeta.Folder.Destroy);
      }
      #endregion

      #region Instance Constructors

      /// <summary>
      /// Subscribes to both AsyncError events and the task monitor. One operation reported through
      /// more than one of them is processed once per report.
      /// </summary>
      public InventoryContextMenuDriver(Service service, IResultsView resultsView) : 
         base(service)
      {
         mResultsView = resultsView;

         TaskMonitor.OnAnyTaskCompletion += TaskMonitor_OnAnyTaskCompletion;
         VpxClient.Common.Util.AsyncError.AsyncOperationCompleted += AsyncError_AsyncOperationCompleted;
         VpxClient.Common.Util.AsyncError.AsyncOperationCompleted += AsyncError_AsyncOperationCompleted;
      }
      #endregion

      #region Instance Methods
      
      /// <summary>
      /// Wraps the whole selection as a single property in the context data; a null selection gives
      /// a context with no properties.
      /// </summary>
      private VimContext ConstructVimContextFrom(ArrayList selection, Service service)
      {
         VimContextImpl context = new VimContextImpl();
         context.Service = service;
         DynamicPropertySetImpl info = new DynamicPropertySetImpl();
         if (selection != null)
         {
            info.AddProperty(selection);
         }
         context.Data = info;
         return context;
      }

      // Return a list of objects affected by the given method invocation
      private static ManagedObject[] GetAffectedObjects(Invocation mi)
      {
         List<ManagedObject> affectedObjects = new List<ManagedObject>();
         // The target is always the first entry, even when the first argument also lists objects.
         affectedObjects.Add(mi.Target);
         if (mi.Args.Length > 0)
         {
            IEnumerable enumerable = mi.Args[0] as IEnumerable;

            // If the method has more than one argument, the target object is an array 
            // of affected objects (e.g. HostSystem.EnterMaintenanceMode)
            if (enumerable != null && enumerable is ArrayObject)
            {
               foreach (object o in enumerable)
               {
                  if (o is ManagedObject)
                  {
                     affectedObjects.Add((ManagedObject) o);
                  }
               }
            }
         }
         return affectedObjects.ToArray();
      }

      /// <summary>
      /// GetAffectedRows - retrieves the list of affected rows of the Visual List based on the given
      /// method invocation.  Note that if the Inventory is empty, the rows List.Empty
      /// is returned.
      /// </summary>
      /// <param name="mi">
      /// Method invocation representing the method that affected the result of a search.
      /// </param>
      /// <returns>
      /// An array of rows from the table.
      /// </returns>
      private SearchResultRow[] GetAffectedRows(Invocation mi)
      {
         // Only the active tab is checked. With no tab or no result, an empty array is returned
         // and nothing is updated.
         if (mResultsView.TabContainerView != null &&
             mResultsView.TabContainerView.ActiveTab != null &&
             mResultsView.TabContainerView.ActiveTab.Result != null)
         {
            ResultList resultList = mResultsView.TabContainerView.ActiveTab.Result;
            ManagedObject[] affectedObjects = GetAffectedObjects(mi);
            return SearchUtils.GetAffectedRows(resultList, affectedObjects);
         }
         return new SearchResultRow[0];
      }

      private static bool IsApplicableMethod(MethodName methodName)
      {
         return mApplicableMethods.Contains(methodName);
      }

      private static bool IsDeletingMethod(MethodName methodName)
      {
         return mDeletingMethods.Contains(methodName);
      }
     
      public void Show(Point location, IList<SearchResultRow> selectedRows)
      {
         ArrayList selection = GetSelection(selectedRows);
         // A stale selection shows an error and opens no menu.
         if (!CheckForExistence(selection))
         {
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("Search.InventoryImpl.InventoryContextMenuService.ManagedObjectNotFound"));
            return;
         }
         // A mixed selection can span several connections; the menu is loaded from one of them,
         // chosen by the comparison below.
         Service service = GetOldestService(selection);
         if (service != null)
         {
            VimComponentLoader loader = Globals.ComponentLoaderManager.GetComponentLoader(service);
            // The menu component is fetched again on every Show, so a handler attached by a
            // subclass stays on the component it was attached to.
            mInventoryMenus = loader.GetComponent<VimInventoryContextMenus>("InventoryContextMenu", null);
            mInventoryMenus.VimContext = ConstructVimContextFrom(selection, service);

            ShowContextMenu(location, selectedRows);
         }
      }

      public Service GetOldestService(System.Collections.ArrayList selection)
      {
         // Null for an empty selection. A selection that holds only null entries leaves
         // serviceList empty, so serviceList[0] below throws.
         if (selection.Count > 0)
         {
            List<Service> serviceList = new List<Service>();

            foreach (ManagedObject mo in selection)
            {
               if (mo != null && !serviceList.Contains(mo.Service))
               {
                  serviceList.Add(mo.Service);
               }
            }
            if (serviceList.Count == 1)
            {
               return serviceList[0];
            }
            else
            {
               Service oldestService = serviceList[0];
               for (int i = 1; i < serviceList.Count; ++i)
               {
                  // Keeps the earlier service unless the comparison returns a positive value. Ties
                  // keep the first service found in selection order.
                  if (ClientsXml.CompareServicesStrangely(oldestService.ConnectionInfo.Url.OriginalString,
                                                          serviceList[i].ConnectionInfo.Url.OriginalString) > 0)
                  {
                     oldestService = serviceList[i];
                  }
               }
               return oldestService;
            }
         }
         return null;
      }

      protected abstract void ShowContextMenu(Point location, IList<SearchResultRow> selectedRows);

      #endregion

      #region Event Handlers

      protected void ResultItemRenameClicked(object sender, EventArgs e)
      {
         mResultsView.EditSelectedRow();
      }

      void AsyncError_AsyncOperationCompleted(MethodInvocation mi)
      {
         // Failed operations change no rows.
         if (mi != null && mi.Error == null)
         {
            SearchResultRow[] rows = GetAffectedRows(mi);
            if (rows.Length > 0)
            {
               // Deleting is checked before applicable so a removal is never treated as a refresh.
               if (IsDeletingMethod(mi.MethodName))
               {
                  if (mi.Error == null)
                  {
                     mResultsView.DeleteRows(rows);
                  }
               }
               else if (IsApplicableMethod(mi.MethodName))
               {
                  mResultsView.UpdateRows(rows);
               }
            }
         }
      }

      void TaskMonitor_OnAnyTaskCompletion(TaskMonitor taskMonitor)
      {
         // Task completions go through the same path as async operations.
         AsyncError_AsyncOperationCompleted(taskMonitor.MethodInvocation);
      }

      #endregion
   }
}
