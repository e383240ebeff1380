/*
 * Builds the tabbed property view shown for a selected datacenter. When the first context arrives
 * it registers with the component manager, creates the tab buttons, then runs AddRemoveTabs to
 * reshape the tab row around the navigation tree's filter; AddRemoveTabs runs again whenever the
 * tree style changes. Which tabs exist depends on whether the inventory is a single host and
 * whether the alarms release feature is on. AddView adds extra wiring to the Datastores tab once
 * it is built. AddTabButtons reads VimContext.Service, so a context with a service must be set
 * before OnFirstVimContext runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeVia;
using VpxClient.GettingStarted;
using VpxClient.Performance;
using VpxClient.Voe.IpPoolConfig;
using VpxClientCommon;
using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using EvteTo.CustomControls;
using VpxClient.Search;

using EvteTo.Vim.Ui.Framework;
using EvteTo.VIClient.Plugins2;
using VpxClient.Maps;
using VpxClient.DatastoreBrowserUtils;
using VpxClientCommon.DatastoreBrowserClient;

namespace VpxClient
{
   /// <summary>
   /// Represents the property view for datacenters.
   /// </summary>
   public class DatacenterPropView : PropViewBase
   {
      #region Constructor.

      /// <summary>
      /// Nothing is set up here; tabs are created only once a context is available.
      /// </summary>
      public DatacenterPropView()
      {
      }

      #endregion

      #region MultiView overrides.

      /// <summary>
      /// The unique view ID under ExtensionPoints.Views.Inventory which will identify
      /// this view uniquely
      /// </summary>
      public override string Id
      {
         get
         {
            // Identifies this view under the inventory views extension point.
            return ExtensionPoints.Views.Inventory.Datacenter;
         }
      }

      /// <summary>
      /// Adds the view to the component manager and sets up its tabs
      /// </summary>
      public override void OnFirstVimContext()
      {
         // Registration comes first, then the tab buttons, and only then AddRemoveTabs, which
         // removes and puts back tabs that AddTabButtons has already created.
         Helper.AddPropViewToComponentManager(this);
         AddTabButtons();
         AddRemoveTabs();
         base.OnFirstVimContext();
      }

      /// <summary>
      /// This view will listen for changes on the Datacenter
      /// object.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            // Declares that this view wants a Datacenter entry in the context data.
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.Datacenter));
            return spec;
         }
      }

      /// <summary>
      /// VimContext override, to set the datacenter
      /// </summary>
      public override VimContext VimContext
      {
         get
         {
            // Pure pass-through to the base property.
            return base.VimContext;
         }
         set
         {
            base.VimContext = value;
         }
      }

      /// <summary>
      /// Add the tab buttons to the view
      /// </summary>
      private void AddTabButtons()
      {
         AddTabButton(Resource.GetString("DatacenterPropView.AddTab.GettingStarted"), ViewID.GETTING_STARTED_DATACENTER, typeof(DataCenterHtmlView));
         AddTabButton(Resource.GetString("DatacenterPropView.AddTab.Summary"), ViewID.SUMMARY, typeof(DatacenterSummaryView));
         AddTabButton(Resource.GetString("DatacenterPropView.AddTab.VirtualMachines"), ViewID.VIRTUAL_MACHINES, typeof(VMView));
         AddTabButton(Resource.GetString("DatacenterPropView.AddTab.Hosts"), ViewID.HOSTS, typeof(HostView));
         AddTabButton(Resource.GetString("DatacenterPropView.AddTab.Datastores"), ViewID.DATASTORES, typeof(DatastoreView));
         AddTabButton(Resource.GetString("DatacenterPropView.AddTab.Networks"), ViewID.NETWORKS, typeof(NetworkView));
         AddTabButton(Resource.GetString("DatacenterPropView.AddTab.IpPools"), ViewID.IP_POOLS, typeof(IpPools));
         // The Performance tab gets a constructor argument that opens its advanced tab rather than
         // a plain view type.
         AddTabButton(Resource.GetString("DatacenterPropView.AddTab.Performance"), ViewID.PERFORMANCE, 
            Helper.InitMultiViewConstructorArgs(typeof(PerformancePropView), (int)PerfBaseView.Tabs.ADVANCED));

         // A single-host inventory gets only an Events tab; otherwise a combined Tasks and Events
         // tab is added, opened on events through its constructor argument.
         if (VimContext.Service.Inventory.IsSingleHost)
         {
            AddTabButton(Resource.GetString("DatacenterPropView.AddTab.Events"), ViewID.EVENTS, typeof(EventView));
         }
         else
         {
            AddTabButton(
               Resource.GetString("DatacenterPropView.AddTab.TasksNEvents"),
               ViewID.TASKS_AND_EVENTS,
               Helper.InitMultiViewConstructorArgs(typeof(TasksEventsView), (int)ViewID.Event));

            // The Alarms tab, opened on its definitions, also depends on the release feature flag.
            if (ReleaseFeatures.Alarms)
            {
               AddTabButton(
                  Resource.GetString("DatacenterPropView.AddTab.Alarms"),
                  ViewID.ALARMS,
                  Helper.InitMultiViewConstructorArgs(typeof(AlarmsView), (int)ViewID.AlarmsDefinitions));
            }
         }
         // Permissions is always added, and Maps is added only when the inventory is not a single
         // host.
         AddTabButton(Resource.GetString("DatacenterPropView.AddTab.Permissions"), ViewID.PERMISSIONS, typeof(AclView));
         // Add maps only for VC
         if (!VimContext.Service.Inventory.IsSingleHost)
            AddTabButton(Resource.GetString("DatacenterPropView.AddTab.Maps"), ViewID.MAPS, typeof(GraphManagerView));
      }

      /// <summary>
      /// Override the AddView method
      /// </summary>
      public override ViewEx AddView(ViewID viewId, ViewConstructorProp vcp)
      {
         // The base creates the view; the Datastores tab then gets extra setup before being
         // returned.
         ViewEx ret = base.AddView(viewId, vcp);

         if (viewId == ViewID.DATASTORES)
         {
            DatastoreView dsView = ret as DatastoreView;
            // All these properties are currently not implemented for this view
            // since they don"t make much sense with multiple hosts.
            dsView.CanEditStorageIOControl = false;
            // Double-clicking a row in the datastore list goes to that datastore in the inventory.
            dsView.List.DoubleClick += new EventHandler(mDatastoreList_DoubleClick);

            // Register for Datastore Browser events
            DatastoreCallbacks.RegisterAllCallbacksAndClipboard(dsView,
                                                                DatastoreBrowserClipboard.Instance);
         }

         return ret;
      }
      #endregion

      #region Auxiliary methods

      private void AddRemoveTabs()
      {
         // Without a navigation view the tabs are left exactly as AddTabButtons created them.
         if (Common.Globals.TheNavView != null)
         {
            // Tree filter flags; only the Datastores and Networks bits are tested below.
            TreeFilters filters = Common.Globals.TheNavView.TreeFilter;

            // Layout is suspended while tabs are removed and put back, so the tab row is not laid
            // out after each step.
            SuspendLayout();
            string gettingStarted = Resource.GetString("GroupPropView.AddTab.GettingStarted");
            string networks = Resource.GetString("DatacenterPropView.AddTab.Networks");
            string datastores = Resource.GetString("DatacenterPropView.AddTab.Datastores");
            string virtualMachines = Resource.GetString("DatacenterPropView.AddTab.VirtualMachines");
            string hosts = Resource.GetString("DatacenterPropView.AddTab.Hosts");
            string events = Resource.GetString("DatacenterPropView.AddTab.Events");
            string tasksEvents = Resource.GetString("DatacenterPropView.AddTab.TasksNEvents");
            string alarms = Resource.GetString("DatacenterPropView.AddTab.Alarms");
            string perms = Resource.GetString("DatacenterPropView.AddTab.Permissions");
            string maps = Resource.GetString("DatacenterPropView.AddTab.Maps");
            //
            // Remove first, and then put back selected.  
            //
            RemoveTab(datastores);
            // Both filter-dependent tabs are taken out before anything is put back.
            RemoveTab(networks);
            //
            // Put back the tab that matches the tree filter.
            //
            if (Convert.ToBoolean((filters & TreeFilters.Datastores)))
            {
               // Datastores is tested first, so when both bits are set only the Datastores tab
               // comes back here; with neither bit set, neither tab is put back at this step.
               PutTabBack(datastores);
            }
            else if (Convert.ToBoolean((filters & TreeFilters.Networks)))
            {
               PutTabBack(networks);
            }
            //
            // Put them all back
            //
            if (!TabDisabledInRegistry(gettingStarted))
            {
               // The Getting Started tab comes back unless it is disabled in the registry.
               PutTabBack(gettingStarted);
            }
            // The remaining tabs are put back in this fixed order after the filter-chosen tab.
            PutTabBack(virtualMachines);
            PutTabBack(hosts);
            PutTabBack(events);
            PutTabBack(tasksEvents);
            PutTabBack(alarms);
            PutTabBack(maps);
            PutTabBack(perms);

            // Passing false resumes layout without forcing an immediate layout pass.
            ResumeLayout(false);
         }
      }

      public override void OnNavViewTreeStyleChanged()
      {
         // Rebuilding the tabs lets the Datastores or Networks tab follow the new tree filter.
         AddRemoveTabs();
         base.OnNavViewTreeStyleChanged();
      }
      #endregion
 
      #region Events handling.

      private void mDatastoreList_DoubleClick(object sender, EventArgs e)
      {
         DatastoreList datastoreList = sender as DatastoreList;
         // The handler expects to be attached only to a DatastoreList.
         VpxDebug.Assert(!(null == datastoreList));

         // Navigation only happens when exactly one datastore is selected.
         if (datastoreList.SelectedItems.Count == 1)
         {
            // The row's tag is an ItemInfo, and its own Tag holds the managed object to navigate
            // to.
            Common.Globals.TheApp.NavigateTo((ManagedObject)((ItemInfo)datastoreList.SelectedItems[0].Tag).Tag);
         }
      }

      #endregion
   }
}
