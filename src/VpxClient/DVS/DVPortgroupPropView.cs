/*
 * Shows the property view for a distributed virtual portgroup and keeps a shared EventDispatcher
 * in step with the view's context. When a new context arrives, the VimContext setter either
 * rebinds the existing dispatcher or cleans it up and creates a new one. OnFirstVimContext builds
 * the tab set once. Each refresh looks up the portgroup's inventory node and subscribes to its
 * data changes. Those change notifications hide the Virtual Machines tab for uplink portgroups and
 * restore it for other portgroups.
 */
#region Using directives

using System.ComponentModel;

using QuabeVia;
using Vmomi = VmomiSupport;
using VmomiSupport;

using VpxClientCommon;
using VpxClientCommon.Util;

using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;
using EvteTo.VIClient.Plugins2;

using VpxClientGraphics.DVS.Diagram.Data;

using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Vim = Vmomi;
#endregion

namespace VpxClient.DVS
{
    public class DVPortgroupPropView : PropViewBase
    {
        #region data members

        /// <summary>
        /// Inventory node cached by RefreshManagedObjectRelatedData;
        /// CleanupManagedObjectRelatedData needs it later to detach the change handler from the
        /// same node it was attached to.
        /// </summary>
        DVPortgroupNode mDvPortgroupNode = null;
        private IContainer components;
        #endregion

        #region private methods

        /// <summary>
        /// Cleans whatever dispatcher is registered for the context currently held by the base
        /// class. The setter calls this before base.VimContext is reassigned, so there it cleans
        /// the outgoing context's dispatcher.
        /// </summary>
        private void CleanupEventDispatcher()
        {
            EventDispatcher eventDisp = EventDispatcher.GetInstance(VimContext);
            if (eventDisp != null)
            {
                eventDisp.Clean();
            }
        }

        /// <summary>
        /// Tabs are added in display order; the Tasks/Events and Alarms tabs use the multi-view
        /// constructor arguments helper instead of a bare view type.
        /// </summary>
        private void AddTabs()
        {
            AddTabButton(Resource.GetString(
                "DVPortgroupPropView.AddTab.DVPortGroupHtmlView"),
                ViewID.DVPortGroupHtmlView, typeof(VpxClient.GettingStarted.DVPortGroupHtmlView));

            AddTabButton(Resource.GetString("NetworkPropView.AddTab.Summary"),
                ViewID.Summary, typeof(NetworkSummary));

            AddTabButton(Resource.GetString("DvsPropView.AddTab.Ports"),
                ViewID.DVSPorts, typeof(PortsView));

            AddTabButton(Resource.GetString("NetworkPropView.AddTab.VirtualMachines"),
                ViewID.Vm,typeof(VMView));

            AddTabButton(Resource.GetString("NetworkPropView.AddTab.Hosts"),
                ViewID.Host, typeof(HostView));

            // A single-host inventory gets only an Events tab, with no combined Tasks & Events tab
            // and no Alarms tab.
            if (VimContext.Service.Inventory.IsSingleHost)
            {
                AddTabButton(Resource.GetString(
                    "DVPortgroupPropView.AddTabs.Events"),
                    ViewID.Event, typeof(EventView));
            }
            else
            {
                AddTabButton(Resource.GetString(
                    "DVPortgroupPropView.AddTabs.TasksNEvents"),
                    ViewID.TasksEvents, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(
                    typeof(TasksEventsView), 3));
                // Alarms appear only when the release feature flag is on, and only in the
                // multi-host branch.
                if (VpxClient.Common.ReleaseFeatures.Alarms)
                {
                    AddTabButton(Resource.GetString(
                        "DVPortgroupPropView.AddTabs.Alarms"),
                        ViewID.Alarms, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(
                        typeof(AlarmsView), 3));
                }
            }

            AddTabButton(Resource.GetString("VMPropView.AddTab.Permissions"),
                ViewID.Acl, typeof(AclView));
        }
        #endregion

        #region Constructors

        public DVPortgroupPropView()
        {
            InitializeComponent();
        }

        public override string Id
        {
            get
            {
                return ExtensionPoints.Views.Inventory.DVPortGroup;
            }
        }

        public override VimContext VimContext
        {
            get
            {
                return base.VimContext;
            }
            set
            {
                // Setting the same context again does nothing, so the dispatcher is not rebuilt on
                // redundant assignments.
                if (VimContext != value)
                {
                    // Only a context whose first data value is a DistributedVirtualPortgroup keeps
                    // a dispatcher; an empty Values array, null Data or any other object type
                    // falls to the cleanup branch.
                    if (value != null && value.Data != null
                        && ((object[])value.Data.Values).Length > 0
                        && ((object[])value.Data.Values)[0] is Vim.Dvs.DistributedVirtualPortgroup)
                    {
                        Vim.Dvs.DistributedVirtualPortgroup dvPg =
                            ((object[])value.Data.Values)[0] as Vim.Dvs.DistributedVirtualPortgroup;
                        DVPortgroupNode dvPortgroupNode = dvPg.Service.Inventory.GetNode<DVPortgroupNode>(dvPg);
                        // At this point VimContext still returns the old context, so this fetches
                        // the dispatcher tied to the previous selection.
                        EventDispatcher eventDisp = EventDispatcher.GetInstance(VimContext); // Check for the old one
                        // The old dispatcher is reused when it has no switch yet or is already
                        // bound to the same switch as the new portgroup; moving to a portgroup on
                        // a different switch forces a fresh dispatcher.
                        if (eventDisp != null && (eventDisp.Dvs == null || (dvPortgroupNode != null && eventDisp.Dvs == dvPortgroupNode.Dvs)))
                        {
                            EventDispatcher.SetInstance(eventDisp, value); // Update the service
                        }
                        else
                        {
                            CleanupEventDispatcher();
                            EventDispatcher.Instantiate(value);
                        }
                    }
                    else
                    {
                        CleanupEventDispatcher();
                    }
                    // Assigned last so that the dispatcher lookups and cleanup above still see the
                    // previous context.
                    base.VimContext = value;
                }
            }
        }

        public override void OnFirstVimContext()
        {
            // Registration and tab creation happen only on the first context, before the base
            // class handles it.
            VpxClient.Common.Util.Helper.AddPropViewToComponentManager(this);
            AddTabs();
            base.OnFirstVimContext();
        }

        #endregion

        #region override methods and context properties

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                CleanupEventDispatcher();
            }

            base.Dispose(disposing);
        }

        protected override void RefreshManagedObjectRelatedData()
        {
            mDvPortgroupNode = (DVPortgroupNode)VimContext.Service.Inventory.GetNode(base.ManagedObject);
            // Called once directly so the tab set matches the current portgroup before any change
            // notification arrives.
            OnDataChangeListeners(mDvPortgroupNode);
            // Removing before adding keeps exactly one subscription even when refresh runs several
            // times for the same node.
            mDvPortgroupNode.DataChangeListeners -= new
                InventoryNodeChangeHandler(OnDataChangeListeners);
            mDvPortgroupNode.DataChangeListeners += new
                InventoryNodeChangeHandler(OnDataChangeListeners);
            base.RefreshManagedObjectRelatedData();
        }

        protected override void CleanupManagedObjectRelatedData()
        {
            if (mDvPortgroupNode != null)
            {
                mDvPortgroupNode.DataChangeListeners -=
                    new InventoryNodeChangeHandler(OnDataChangeListeners);
            }

            base.CleanupManagedObjectRelatedData();
        }

        /// <summary>
        /// Requests properties for the DistributedVirtualPortgroup type only.
        /// </summary>
        public override DynamicPropertySpec VimContextSpec
        {
            get
            {
                DynamicPropertySpecImpl dps = new DynamicPropertySpecImpl();
                dps.AddPropertyId(typeof(Vim.Dvs.DistributedVirtualPortgroup));
                return dps;
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Returns without touching tabs when the node is null or its managed object is not a
        /// portgroup.
        /// </summary>
        private void AddRemoveTabs(DVPortgroupNode dvPortgroupNode)
        {
            if (dvPortgroupNode == null)
            {
                return;
            }
            Vim.Dvs.DistributedVirtualPortgroup dvPortgroup = dvPortgroupNode.ManagedObject as Vim.Dvs.DistributedVirtualPortgroup;
            if (dvPortgroup == null)
            {
                return;
            }
            SuspendLayout();
            string VMTabLabel = Resource.GetString("NetworkPropView.AddTab.VirtualMachines");
            // Tabs are matched by their localized label, so this must use the same resource string
            // that AddTabs used.
            if (VpxClientCommon.Util.Helper.IsUplinkPortGroup(dvPortgroup))
            {
                RemoveTab(VMTabLabel);
            }
            else
            {
                PutTabBack(VMTabLabel);
            }
            // Passing false resumes layout without forcing an immediate relayout.
            ResumeLayout(false);
        }

        void OnDataChangeListeners(InventoryTreeNode node)
        {
            if (node is DVPortgroupNode)
                AddRemoveTabs(node as DVPortgroupNode);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
