/*
 * Builds the tabbed property view for the root folder. On the first context it registers with the
 * component manager, adds its tab buttons, then hides or restores tabs to match the navigation
 * tree filter, and it repeats that trimming on every tree style change. When the Datastores tab's
 * view is created, it is set up to block storage I/O control edits, to navigate on double click
 * and to use the shared datastore clipboard. FolderGroupPropView inherits all of this and changes
 * only the Id.
 */
#region Using directives

using System;

using QuabeVia;

using VpxClientGraphics;

using VpxClientCommon;
using VpxClientCommon.Util;
using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;
using EvteTo.VIClient.Plugins2;

using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
#endregion

namespace VpxClient
{
    /// <summary>
    /// Property view for the root folder. FolderGroupPropView reuses it for datacenter folders.
    /// </summary>
    public class GroupPropView : PropViewBase
    {
        #region Constructors

        public GroupPropView()
        {
        }

        public override string Id
        {
            get
            {
                return ExtensionPoints.Views.Inventory.RootFolder;
            }
        }

        public override void OnFirstVimContext()
        {
            // Registration, tab creation and tab trimming run once, on the first context, before
            // the base handling.
            VpxClient.Common.Util.Helper.AddPropViewToComponentManager(this);
            AddTabButtons();
            // AddRemoveTabs finds tabs by their localized labels, so it runs after AddTabButtons
            // has created them.
            AddRemoveTabs();
            base.OnFirstVimContext();
        }

        /// <summary>
        /// The view asks only for the properties of the Folder type.
        /// </summary>
        public override DynamicPropertySpec VimContextSpec
        {
            get
            {
                DynamicPropertySpecImpl dps = new DynamicPropertySpecImpl();
                dps.AddPropertyId(typeof(Vmomi.Folder));
                return dps;
            }
        }

        /// <summary>
        /// The base call creates each tab's view. Only the Datastores view gets extra setup, and
        /// every view is returned unchanged otherwise.
        /// </summary>
        public override ViewEx AddView(ViewID viewId, ViewConstructorProp vcp)
        {
            ViewEx v = base.AddView(viewId, vcp);

            if (viewId == ViewID.DatastoreService)
            {
                // AddTabButtons registers DatastoreView for this id, so the cast is expected to
                // yield that type.
                DatastoreView dview = v as DatastoreView;

                // Storage I/O control cannot be edited from this folder-level view.
                dview.CanEditStorageIOControl = false;

                /* Watch for double clicks */
                dview.List.DoubleClick += new System.EventHandler(this.mDatastoreList_DoubleClick);

                // Register callbacks and clipboard for the datastore list
                VpxClient.DatastoreBrowserUtils.DatastoreCallbacks.RegisterAllCallbacksAndClipboard(dview, VpxClientCommon.DatastoreBrowserClient.DatastoreBrowserClipboard.Instance);
            }

            return v;
        }

        #endregion

        private void AddTabButtons()
        {
            AddTabButton(Resource.GetString(
                "GroupPropView.AddTab.GettingStarted"),
                ViewID.GroupHtmlView, typeof(VpxClient.GettingStarted.RootNodeHtmlView));
            AddTabButton(Resource.GetString(
                "GroupPropView.AddTab.Datacenters"),
                ViewID.DatacenterService, typeof(DatacenterView));
            AddTabButton(Resource.GetString(
                "GroupPropView.AddTab.VirtualMachines"),
                ViewID.Vm, typeof(VMView));
            AddTabButton(Resource.GetString(
                "GroupPropView.AddTab.Hosts"),
                ViewID.Host, typeof(HostView));
            AddTabButton(Resource.GetString(
                "GroupPropView.AddTab.Datastores"),
                ViewID.DatastoreService, typeof(DatastoreView));
            AddTabButton(Resource.GetString(
                "GroupPropView.AddTab.Networks"),
                ViewID.NetworkService, typeof(NetworkView));
            // A single-host connection gets only an Events tab. Any other connection gets Tasks &
            // Events, plus Alarms when that release feature is on.
            if (VimContext.Service.Inventory.IsSingleHost)
            {
                AddTabButton(Resource.GetString(
                    "GroupPropView.AddTab.Events"),
                    ViewID.Event, typeof(EventView));
            }
            else
            {
                AddTabButton(Resource.GetString(
                    "GroupPropView.AddTab.TasksNEvents"),
                    ViewID.TasksEvents, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(
                    typeof(TasksEventsView), 3));
                if (ReleaseFeatures.Alarms)
                {
                    AddTabButton(Resource.GetString(
                        "GroupPropView.AddTab.Alarms"),
                        ViewID.Alarms, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(
                        typeof(AlarmsView), 3));
                }
            }

            // Permissions is added on every connection type.
            AddTabButton(Resource.GetString(
                "GroupPropView.AddTab.Permissions"),
                ViewID.Acl, typeof(AclView));

              // The Maps tab exists only when connected to more than a single host.
              if(!VimContext.Service.Inventory.IsSingleHost)
                AddTabButton(Resource.GetString(
                    "GroupPropView.AddTab.Maps"),
                    ViewID.Graph, typeof(Maps.GraphManagerView));
        }

        /// <summary>
        /// Runs at first context and on each tree style change. It does nothing while no navigation
        /// view exists, and the tabs then keep their current state.
        /// </summary>
        private void AddRemoveTabs()
        {
            if (VpxClient.Common.Globals.TheNavView != null)
            {
                // TreeFilter is a set of flags, so each filter below is tested with a bitwise and.
                TreeFilters tf = Common.Globals.TheNavView.TreeFilter;

                // Layout is suspended so the many removals and restores below cause one relayout.
                // ResumeLayout(false) at the end does not force an immediate layout pass.
                SuspendLayout();

                // Every label uses the same resource key as in AddTabButtons, because a different
                // string would match no tab.
                string gettingStartedTabLabel = Resource.GetString(
                    "GroupPropView.AddTab.GettingStarted");
                string VMTabLabel = Resource.GetString(
                    "GroupPropView.AddTab.VirtualMachines");
                string hostTabLabel = Resource.GetString(
                    "GroupPropView.AddTab.Hosts");
                string datastoreTabLabel = Resource.GetString(
                    "GroupPropView.AddTab.Datastores");
                string networkTabLabel = Resource.GetString(
                    "GroupPropView.AddTab.Networks");
                string eventTabLabel = Resource.GetString(
                    "GroupPropView.AddTab.Events");
                string taskEventTabLabel = Resource.GetString(
                    "GroupPropView.AddTab.TasksNEvents");
                string alarmsTabLabel = Resource.GetString(
                    "GroupPropView.AddTab.Alarms");
                string permissionsTabLabel = Resource.GetString(
                    "GroupPropView.AddTab.Permissions");
                string graphTabLabel = Resource.GetString(
                    "GroupPropView.AddTab.Maps");

                // Datastores and Networks are both removed first, then at most one returns. The
                // Datastores filter wins if both bits are set, and with neither set both tabs stay
                // hidden.
                RemoveTab(datastoreTabLabel);
                RemoveTab(networkTabLabel);

                // Convert.ToBoolean turns a nonzero masked value into true. For example, a filter
                // of Datastores or Networks alone restores only that tab. A filter with both
                // restores only Datastores.
                if (Convert.ToBoolean(tf & TreeFilters.Datastores))
                {
                    PutTabBack(datastoreTabLabel);
                }
                else if (Convert.ToBoolean(tf & TreeFilters.Networks))
                {
                    PutTabBack(networkTabLabel);
                }

                // Getting Started stays removed when it has been disabled in the registry.
                if (!TabDisabledInRegistry(gettingStartedTabLabel))
                    PutTabBack(gettingStartedTabLabel);
                // All other tabs are put back unconditionally so the view recovers after a tree
                // style change. Tabs never added for this connection type have nothing to restore.
                PutTabBack(VMTabLabel);
                PutTabBack(hostTabLabel);
                PutTabBack(eventTabLabel);
                PutTabBack(taskEventTabLabel);
                PutTabBack(alarmsTabLabel);
                PutTabBack(graphTabLabel);
                PutTabBack(permissionsTabLabel);

                ResumeLayout(false);
            }
        }

        /// <summary>
        /// The tabs are brought in line with the new tree filter before the base class reacts to
        /// the change.
        /// </summary>
        public override void OnNavViewTreeStyleChanged()
        {
            AddRemoveTabs();
            base.OnNavViewTreeStyleChanged();
        }

        private void mDatastoreList_DoubleClick(object sender, System.EventArgs e)
        {
            // The sender is the datastore list whose DoubleClick was hooked in AddView.
            DatastoreList view = sender as DatastoreList;

            VpxDebug.Assert(view != null);
            // Only a single selection navigates. Each item's Tag holds an ItemInfo whose Tag is
            // the datastore managed object.
            if (view.SelectedItems.Count == 1)
            {
                // The selected datastore is passed to the application's navigation, which moves
                // the inventory selection to it.
                Globals.TheApp.NavigateTo((ManagedObject)((ItemInfo)view.SelectedItems[0].Tag).Tag);
            }
        }
    }

    /// <summary>
    /// Shows the same tabs and behaves the same way as GroupPropView. Only its Id differs, so this
    /// view registers under the datacenter folder extension point.
    /// </summary>
    public class FolderGroupPropView : GroupPropView
    {
        #region Constructors

        public FolderGroupPropView()
        {
        }

        public override string Id
        {
            get
            {
                return ExtensionPoints.Views.Inventory.DatacenterFolder;
            }
        }
        #endregion
    }
}
