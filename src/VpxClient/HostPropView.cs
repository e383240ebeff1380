/*
 * Shows the property tabs and header for one host: it builds the tab set once, shows or hides tabs
 * as the host's state changes, and keeps the header text made of a host summary part and a license
 * part. The VimContext setter swaps a ComputeResource context for that resource's host before the
 * base class sees it. RefreshManagedObjectRelatedData looks up the host's inventory node through a
 * callback. OnGetNodeFromRefreshData then adjusts tabs and subscribes to data and summary changes,
 * which CleanupManagedObjectRelatedData removes again. The first non-null summary after binding
 * decides whether license text is refreshed by a five-minute timer or by property-collector
 * updates on the license manager.
 */
using System;
using System.Windows.Forms;
using QuabeVia.Utils;
using QuabeVia;
using EvteTo.CustomControls;
using VpxClient.Common.Util;
using VpxClient.HostConfig;
using VpxClient.Maps;
using VmomiSupport;
using VpxClient.Performance;
using VpxClient.Host.UsersGroups;
using VpxClient.Host.UsersGroups.Forms;
using VmomiSupport.MetaTypes;
using VpxClient.Common.Localization;
using ViewMO = EvteTo.CustomControls.ViewID;

namespace VpxClient
{
   /// <summary>
   /// View that contains individual tabs within it's property tab control
   /// </summary>
   public class HostPropView : VpxClientCommon.PropViewBase
   {
      /// <summary>
      /// Interval of the license refresh timer: 300 * 1000 = 300000 ms, which is five minutes.
      /// </summary>
      private const int REFRESH_PERIOD = 300 * 1000;  // (ms)
      /// <summary>
      /// Not started here. OnSummaryChange starts it on the first summary for hosts that fail the
      /// version check, and cleanup stops it.
      /// </summary>
      private readonly Timer mRefreshTimer;
      /// <summary>
      /// Cached halves of the header. Helper.GetHostInfo combines both whenever either changes, so
      /// a license update keeps the latest summary text and the reverse. Cleanup resets both to
      /// empty.
      /// </summary>
      private string mSummaryText = string.Empty;
      private string mLicenseText = string.Empty;
      /// <summary>
      /// Stays true until the first non-null summary arrives for the bound host, so the license
      /// refresh path is chosen once per managed object. Cleanup sets it back to true so the next
      /// host chooses again.
      /// </summary>
      private bool mFirstSummaryUpdate = true;

      /// <summary>
      /// Default constructor
      /// </summary>
      public HostPropView()
      {
         // This is the Windows Forms timer, so Tick is raised on the UI thread and the handlers
         // may touch controls directly.
         mRefreshTimer = new Timer();
         mRefreshTimer.Interval = REFRESH_PERIOD;
         mRefreshTimer.Tick += new EventHandler(RefreshTimer_Tick);
         // The header is set by this class through OnHostInfoRetrieved, so the base class flag is
         // cleared here.
         AutoUpdateHeaderText = false;
      }
      
      /// <summary>
      /// Id of the item - identical to type name here.
      /// This is the type of the entity that this property 
      /// tab control is bound to.
      /// </summary>
      public override string Id
      {
         get
         {
            return EvteTo.VIClient.Plugins2.ExtensionPoints.Views.Inventory.Host;
         }
      }

      /// <summary>
      /// VimContext to use to find ManagedObject
      /// </summary>
      public override EvteTo.Vim.Ui.Framework.VimContext VimContext
      {
         get
         {
            return base.VimContext;
         }
         set
         {
            // A null context, or one without Data, skips the conversion and goes straight to the
            // base setter at the end.
            if (value != null && value.Data != null)
            {
               object[] entities = (object[])value.Data.Values;
               foreach (object entity in entities)
               {
                  // When focus is on a cluster, we only get the vimContext with 
                  // ComputeResource type data, we need to convert it to HostSystem
                  // type data
                  if (entity is Vmomi.ComputeResource)
                  {
                     // For the first ComputeResource entity found, builds a new context on the
                     // same Service whose data holds only that resource's host from
                     // Inventory.HostFor. The return then skips the remaining entities, and the
                     // original value never reaches the base.
                     EvteTo.Vim.Ui.Framework.VimContextImpl vimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl();
                     vimContext.Service = value.Service;

                     EvteTo.Vim.Ui.Framework.DynamicPropertySetImpl propSet = new EvteTo.Vim.Ui.Framework.DynamicPropertySetImpl();
                     propSet.AddProperty(vimContext.Service.Inventory.HostFor[(Vmomi.ComputeResource)entity]);
                     vimContext.Data = propSet;

                     base.VimContext = vimContext;
                     return;
                  }
                  else if (entity is QuabeVia.ManagedObject &&
                     !(entity is Vmomi.HostSystem))
                  {
                     // Any other managed object that is not a HostSystem only raises a debug
                     // assertion. The loop goes on and the original value is still assigned below.
                     VpxDebug.Assert(false, string.Format("Assigning {0} to HostPropView (Bug# 362516).", entity.ToString()));
                  }
               // else get through to base.VimContext = value
               }
            }
            // Reached only when no ComputeResource was found, for example when the context holds
            // HostSystem entities, non-managed values, or nothing.
            base.VimContext = value;
         }
      }

      /// <summary>
      /// Called by base class when an initial VimContext is passed in.  This will only get called
      /// once during this classes lifetime and can be used to set up tabs and other objects that
      /// do not need to be recreated for each successive VimContext.
      /// </summary>
      public override void OnFirstVimContext()
      {
         // Tab buttons are created only here. Later, AddRemoveTabs only removes tabs or puts them
         // back by title; it never creates new ones.
         Helper.AddPropViewToComponentManager(this);
         AddTabButtons();
         base.OnFirstVimContext();
      }

      /// <summary>
      /// Object spec for specifying the recipe used to contruct the VimContext.Data member for
      /// the VimContext pased in by navigation code to this VpxClientCommon.PropViewBase derived
      /// class.
      /// </summary>
      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl spec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            // Requests HostSystem data, which matches the setter that turns cluster contexts into
            // host contexts.
            spec.AddPropertyId(typeof(Vmomi.HostSystem));
            return spec;
         }
      }

      /// <summary>
      /// Add the tab buttons for this instance of the HostPropView class
      /// </summary>
      private void AddTabButtons()
      {
         // Add the controls
         AddTabButton(Resource.GetString("HostPropView.AddTabs.GettingStarted"),
            (EvteTo.CustomControls.ViewID)ViewMO.HostGettingStarted,
            typeof(GettingStarted.HostHtmlView));
         // Tabs appear in the order of these calls.
         AddTabButton(Resource.GetString("HostPropView.AddTabs.Summary"), 
            (EvteTo.CustomControls.ViewID)ViewMO.Summary, 
            typeof(HostSummary));

         AddTabButton(Resource.GetString("HostPropView.AddTabs.VirtualMachines"), 
            (EvteTo.CustomControls.ViewID)ViewMO.HostVMView,
            typeof(VMView));
         // Multi-view tabs are passed constructor arguments from InitMultiViewConstructorArgs with
         // a host-specific view id instead of a bare type.
         AddTabButton(Resource.GetString("HostPropView.AddTabs.ResourceAllocation"),
            (EvteTo.CustomControls.ViewID)ViewMO.ResourceAllocation,
						VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(ResourceAllocationView),
               (int)ViewMO.HostResourceAllocation));
         // IsSingleHost is checked three times in this method. A single host gets a plain
         // PerformanceView, Users and Groups when supported, and Events. Otherwise the host gets a
         // multi-view Performance tab, Tasks and Events, Alarms when enabled, and Maps.
         if (this.VimContext.Service.Inventory.IsSingleHost)
         {
            AddTabButton(Resource.GetString("HostPropView.AddTabs.Performance"), 
                (EvteTo.CustomControls.ViewID)ViewMO.Performance,
                typeof(PerformanceView));
         }
         else
         {
            AddTabButton(Resource.GetString("HostPropView.AddTabs.Performance"),
                (EvteTo.CustomControls.ViewID)ViewMO.Performance,
                VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(PerformancePropView),
                (int)ViewMO.HostPerformance));
         }
         AddTabButton(Resource.GetString("HostPropView.AddTabs.Configuration"), 
            (EvteTo.CustomControls.ViewID)ViewMO.Configuration,
            typeof(HostConfig.HostConfig));
         if (this.VimContext.Service.Inventory.IsSingleHost)
         {
             // Added only when the service content exposes both a UserDirectory and an
             // AccountManager.
             if (HasUsersGroupsSupport())
             {
                 AddTabButton(Resource.GetString("HostPropView.AddTabs.UsersNGroups"),
                 (EvteTo.CustomControls.ViewID)ViewMO.UsersGroups,
                     VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(UserGroupsView),
                     (int)ViewMO.HostUsersGroups));
             }
             AddTabButton(Resource.GetString("HostPropView.AddTabs.Events"),
             (EvteTo.CustomControls.ViewID)ViewMO.Events, typeof(EventView));
         }
         else
         {
             AddTabButton(Resource.GetString("HostPropView.AddTabs.TasksNEvents"),
                  (EvteTo.CustomControls.ViewID)ViewMO.TasksEvents,
                  VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(TasksEventsView),
                  (int)ViewMO.HostTasksEvents));
                // Alarms also depend on the ReleaseFeatures.Alarms switch.
                if (Common.ReleaseFeatures.Alarms)
                {
                   AddTabButton(Resource.GetString("HostPropView.AddTabs.Alarms"), 
                      (EvteTo.CustomControls.ViewID)ViewMO.Alarms,
                      VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(AlarmsView),
                      (int)ViewMO.HostAlarms));
                }
         }
         // Permissions is added in both modes, between the mode-specific groups.
         AddTabButton(Resource.GetString("HostPropView.AddTabs.Permissions"), 
            (EvteTo.CustomControls.ViewID)ViewMO.Permissions,
            typeof(AclView));
         if (!this.VimContext.Service.Inventory.IsSingleHost)
         {
            AddTabButton(Resource.GetString("HostPropView.AddTabs.Maps"), 
               (EvteTo.CustomControls.ViewID)ViewMO.Maps,
               typeof(VpxClient.Maps.GraphManagerView));
         }
      }

      /// <summary>
      /// Indicates whether the host supports user and group management.
      /// </summary>
      /// <returns>True, indicates host has required modules to manage users and groups else false.</returns>
      private bool HasUsersGroupsSupport()
      {
         Vmomi.ServiceInstanceContent contType = this.VimContext.Service.ServiceInstanceContent;
         // Returns false if either manager is missing.
         return contType.UserDirectory != null && contType.AccountManager != null;
      }

      /// <summary>
      /// Shows or hides the Resource Allocation and Configuration tabs from the host's state. Tabs
      /// are matched by their localized title, so these resource keys must match those used in
      /// AddTabButtons. A null node, or a node without a parent, leaves the tabs unchanged.
      /// </summary>
      private void AddRemoveTabs(HostSystemNode hostNode)
      {
         if (hostNode == null || hostNode.ParentNode == null)
         {
            return;
         }
         // Layout is suspended so the tab strip is laid out once after both changes.
         // ResumeLayout(false) does not force an immediate layout pass.
         SuspendLayout();

         bool isClustered = hostNode.Parent is Vmomi.ClusterComputeResource;

         string tabName = Resource.GetString("HostPropView.AddTabs.ResourceAllocation");
         // Shown only for a host whose parent is not a ClusterComputeResource and whose capability
         // supports CPU and memory configuration. For example, a capable host inside a cluster
         // still loses this tab.
         if (!isClustered && hostNode.Capability.CpuMemoryResourceConfigurationSupported)
         {
            PutTabBack(tabName);
         }
         else
         {
            RemoveTab(tabName);
         }

         tabName = Resource.GetString("HostPropView.AddTabs.Configuration");

         // Legacy hosts lose the Configuration tab.
         if (!hostNode.IsLegacy)
         {
            PutTabBack(tabName);
         }
         else
         {
            RemoveTab(tabName);
         }
         ResumeLayout(false);
      }

      /// <summary>
      /// Performs cleanup for managed object data
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         // Runs while ManagedObject still refers to the current host, because
         // UnsubscribeDataChanges finds the node from it before the base cleanup runs.
         UnsubscribeDataChanges();
         mSummaryText = string.Empty;
         mLicenseText = string.Empty;
         mRefreshTimer.Stop();
         mFirstSummaryUpdate = true;

         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// Refreshes the controls and header text with the new managed object data
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         // This check is just for debugging here. This belongs at the Navigation level.
         if (ManagedObject != null && !(ManagedObject is Vmomi.HostSystem))
         {
            // A non-host object stops here, so no node lookup, no listeners and no base refresh
            // happen. A null ManagedObject passes on to GetNode.
            VpxDebug.Assert(false,
               string.Format("MO is not of type HostSystem, entity is {0} (Bug # 312974).", ManagedObject.ToString()));
            return;
         }

         Service srv = this.VimContext.Service;
         // The node arrives through the callback. The base refresh is deferred to that callback
         // instead of running here.
         srv.Inventory.GetNode(
            ManagedObject,
            new NotifyHandler<InventoryTreeNode>(this.OnGetNodeFromRefreshData));
      }

      private void OnGetNodeFromRefreshData(InventoryTreeNode node)
      {
         // Don't worry about checking the same condition in other code---yet
         if (this.IsDisposed)
         {
            return;
         }

         HostSystemNode hostNode = node as HostSystemNode;

         // Fix tabs
         AddRemoveTabs(hostNode);

         // For a node that is not a host node, the tabs stay as they are and nothing is
         // subscribed, but the base refresh still runs.
         if (hostNode != null)
         {
            // Added on each refresh. UnsubscribeDataChanges removes them with new delegates to the
            // same instance methods, which C# delegate equality treats as matching.
            hostNode.DataChangeListeners += new InventoryNodeChangeHandler(OnHostNodeDataChanged);
            hostNode.SummaryChangeListeners += new PropertyChangeListener<HostSystemNode,
                Vmomi.Host.Summary>(OnSummaryChange);
            if (InitialHostConfigIsRequired(hostNode))
            {
               // When the host needs initial setup, the application navigates to this host's
               // Configuration view.
               Common.Globals.TheApp.NavigateTo(hostNode.ManagedObject, (EvteTo.CustomControls.ViewID)ViewMO.Configuration);
            }            
         }

         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// Returns true only if the host reports no datastores, is not legacy, and SetActiveView
      /// yields a Configuration view. A legacy host with no datastore gives false, matching
      /// AddRemoveTabs removing its Configuration tab.
      /// </summary>
      private bool InitialHostConfigIsRequired(HostSystemNode newHostNode)
      {
			// If there is no datastore configured for the host and the
			// the host is not pre-cooked then navigate to the storage tab
         if (CheckForDatastoreEvent(newHostNode.ConfigIssues, newHostNode))
         {
            ViewEx activeView = this.SetActiveView((EvteTo.CustomControls.ViewID)ViewMO.Configuration);
            if (activeView != null)
            {
               VpxDebug.Assert(activeView is HostConfig.HostConfig, "The view created is incorrect");             
               return true;
            }
         }
         return false;
      }
      /// <summary>
      /// Returns true on the first NoDatastoresConfiguredEvent in the issues of a non-legacy host.
      /// A null or empty array, or any legacy host, gives false. OnHostNodeDataChanged also uses it
      /// to toggle the storage warning.
      /// </summary>
      public bool CheckForDatastoreEvent(Vmomi.Event.EventArray configIssues, 
                                         HostSystemNode newHostNode)
      {
         if (configIssues != null && configIssues.Count > 0)
         {
            foreach (Vmomi.Event.Event hostEvent in configIssues)
            {
               if (hostEvent is Vmomi.Event.NoDatastoresConfiguredEvent && 
                   !newHostNode.IsLegacy)
               {
                  return true;
               }
            }
         }
         return false;
      }
      /// <summary>
      /// Stops listening to the node of the host shown (the listeners RefreshManagedObjectRelatedData
      /// added).
      /// </summary>
      private void UnsubscribeDataChanges()
      {
         // Nothing is removed when there is no bound host or when the service or inventory is
         // missing.
         Vmomi.HostSystem host = ManagedObject as Vmomi.HostSystem;
         if (host == null || VIService == null || VIService.Inventory == null)
         {
            return;
         }
         // Uses the direct generic GetNode here, unlike the callback lookup in
         // RefreshManagedObjectRelatedData.
         HostSystemNode hostNode = VIService.Inventory.GetNode<HostSystemNode>(host);
         if (hostNode != null)
         {
            hostNode.DataChangeListeners -= new InventoryNodeChangeHandler(OnHostNodeDataChanged);
            hostNode.SummaryChangeListeners -= new PropertyChangeListener<HostSystemNode,
                Vmomi.Host.Summary>(OnSummaryChange);
         }
      }

      private void OnHostNodeDataChanged(InventoryTreeNode node)
      {
         // Runs on each host node data change. It re-applies the tab rules, then, if GetView
         // returns a Configuration view, adds or removes its storage warning using the same
         // datastore check.
         if (!(node is HostSystemNode))
         {
            return;
         }

         HostSystemNode hostNode = (HostSystemNode)node;

         AddRemoveTabs(hostNode);

         ViewEx configView = GetView((EvteTo.CustomControls.ViewID)ViewMO.Configuration);
         if (configView != null)
         {
            VpxDebug.Assert(configView is HostConfig.HostConfig, "The view found is incorrect");

            if (CheckForDatastoreEvent(hostNode.ConfigIssues, hostNode))
            {
               ((HostConfig.HostConfig)configView).AddStorageWarning();
            }
            else
            {
               ((HostConfig.HostConfig)configView).RemoveStorageWarning();
            }
         }
      }
      /// <summary>
      /// Update the header text with the summary and license text
      /// </summary>
      /// <param name="summary"></param>
      public void UpdateHeaderText(Vmomi.Host.Summary summary)
      {
         // The summary text is stored at once, but the header only changes when the license
         // callback supplies its text. The null argument means no license usage handler is given.
         mSummaryText = Helper.GetHostSummaryText(summary);
         Helper.GetHostLicenseText(
            summary,
            new NotifyHandler<string>(delegate(string licenseText)
            {
               mLicenseText = licenseText;
               OnHostInfoRetrieved(Helper.GetHostInfo(mSummaryText, mLicenseText));
            }),
            null);
      }

      private void RefreshTimer_Tick(object sender, EventArgs e)
      {
         // mManagedObject comes from the base class. With no bound object, or a node that is not a
         // host node, the tick does nothing and the timer keeps running.
         HostSystemNode nodeMgr = null;
         if (mManagedObject != null)
         {
            nodeMgr = mManagedObject.Service.Inventory.GetNode(mManagedObject) as HostSystemNode;
         }

         if (nodeMgr == null)
         {
            return;
         }

         Log.Trace("HostPropView: [Licensing] Get host license due to Licenses update.", QuabeVia.Utils.Log.TraceType.LICENSING);
         // Unlike UpdateHeaderText, this also passes a usage handler, so an open license page is
         // refreshed together with the header.
         Helper.GetHostLicenseText(
            nodeMgr.Summary,
            new NotifyHandler<string>(delegate(string licenseText)
            {
               mLicenseText = licenseText;
               OnHostInfoRetrieved(Helper.GetHostInfo(mSummaryText, mLicenseText));
            }),
            new NotifyHandler<Vmomi.LicenseManager.LicenseUsageInfo>(delegate(Vmomi.LicenseManager.LicenseUsageInfo licenseUsage)
            {
               if (licenseUsage != null)
               {
						// this refreshes the active view if it is the license config view
                  HostConfig.HostConfig view = GetActiveView() as HostConfig.HostConfig;
                  if (view != null)
                  {
                     HostConfig.LicenseConfig licenseView = view.GetActiveView() as HostConfig.LicenseConfig;
                     if (licenseView != null)
                     {
                        licenseView.UpdateLicenseInfo(licenseUsage);
                     }
                  }
               }
            }));
      }

      private void OnHostInfoRetrieved(string hostText)
      {
         // Every header update from summary, timer or license updates goes through here.
         HeaderText = hostText;
      }

      private void OnSummaryChange(HostSystemNode node, Vmomi.Host.Summary summary)
      {
         // Null summaries are ignored and leave mFirstSummaryUpdate unchanged.
         if (summary == null)
         {
            return;
         }

         // The header is rebuilt on every summary change with the last license text, which is
         // still empty before the first license fetch.
         mSummaryText = Helper.GetHostSummaryText(summary);
         OnHostInfoRetrieved(Helper.GetHostInfo(mSummaryText, mLicenseText));
         if (mFirstSummaryUpdate)
         {
            mFirstSummaryUpdate = false;
            // Hosts passing IsEsxVersion40 get a license filter only if the user has license
            // privilege, and the timer is stopped. License text then changes only when OnUpdates
            // sees a Licenses change. Other hosts, including those without AboutInfo, fetch
            // license text now and poll every five minutes.
            if (node != null && node.AboutInfo != null &&
                Licensing.Util.IsEsxVersion40(node.AboutInfo.Version))
            {
               if (Licensing.Util.HasLicensePrivilege(mVimContext))
               {
                  CreateLicenseFilter();
               }

               mRefreshTimer.Stop();
            }
            else
            {
               UpdateHeaderText(summary);
               mRefreshTimer.Start();
            }
         }
      }
  
      /// <summary>
      /// Watches the license manager's Licenses property through CreateFilter. It is skipped when
      /// the context, service content or license manager is missing. Any exception is only logged,
      /// which leaves the header showing the summary and the last license text.
      /// </summary>
      private void CreateLicenseFilter()
      {
         try
         {
            if (VimContext != null && VimContext.Service.ServiceInstanceContent != null && VimContext.Service.ServiceInstanceContent.LicenseManager != null)
            {
               PropertyPathArray properties = new PropertyPathArray();

               properties.Append( VmomiSupport.MetaTypes.Vmomi.LicenseManager.PropertyPath.Licenses );
               CreateFilter(VimContext.Service.ServiceInstanceContent.LicenseManager, properties);
            }
         }
         catch (Exception e)
         {
            Log.Trace(e);
         }
      }

      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
		{ 
         // Only the object set of the first filter update is scanned for license changes.
         Vmomi.Core.PropertyCollector.ObjectUpdateArray changeSet = fUpdates[0].ObjectSet;
         foreach (Vmomi.Core.PropertyCollector.ObjectUpdate objectUpdate in changeSet)
         {
            foreach (Vmomi.Core.PropertyCollector.Change change in objectUpdate.ChangeSet)
            {
               // Each Licenses change found starts its own license text fetch for the current
               // host, so several changes in one batch cause several fetches.
               if (change.Name == VmomiSupport.MetaTypes.Vmomi.LicenseManager.PropertyPath.Licenses)
               {
                  HostSystemNode nodeMgr = null;
                  if (mManagedObject != null)
                  {
                     nodeMgr = mManagedObject.Service.Inventory.GetNode(mManagedObject) as HostSystemNode;
                  }

                  if (nodeMgr != null)
                  {
                     Log.Trace("HostPropView: [Licensing] Get host license due to Licenses update.", QuabeVia.Utils.Log.TraceType.LICENSING);
                     Helper.GetHostLicenseText(
                        nodeMgr.Summary,
                        new NotifyHandler<string>(delegate(string licenseText)
                        {
                           mLicenseText = licenseText;
                           OnHostInfoRetrieved(Helper.GetHostInfo(mSummaryText, mLicenseText));
                        }),
                        null);
                  }
               }
            }
         }
         // The base class receives the full update array after the scan, whether or not a license
         // change was found.
         base.OnUpdates(fUpdates);
      }
   }
}
