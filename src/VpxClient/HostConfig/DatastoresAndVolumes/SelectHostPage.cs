/*
 * Lets the add-datastore wizard's user pick the host for a new datastore from a navigation tree of
 * the parent wizard's datacenter. On activation the tree is built, the wizard's current host is
 * preselected, and the Next button is enabled only for a connected host on which the user holds
 * the host storage-configuration privilege. A selection is either a host or a standalone compute
 * resource; both are resolved to one host inventory node. On validation the chosen host is handed
 * back to the wizard, and the disk page is reloaded first if the host changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClientCommon;
using VpxClient.Common;
using VpxClient.Common.Util;
using static VpxClient.Common.UiCommands;
using VpxClient.Common.Localization;
using QuabeVia;

namespace VpxClient.HostConfig.DatastoresAndVolumes {
    /// <summary>
    /// This page would be used by the wizard to select the host for which a new datastore
    /// should be discovered.
    /// </summary>
    public class SelectHostPage : TocWzPage
    {
        private NavView         mNavHosts;
        private AddDatastoreWizard        mParent = null;
 
        /// <summary>
        /// Creates a default instance of the SelectHostPage.
        /// </summary>
        public SelectHostPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates a SelectHostPage with a parent.
        /// </summary>
        /// <param name="parent">Forms parent.</param>
        public SelectHostPage( TocWizard parent) : base (parent)
        {
            InitializeComponent();

            // Replaces the designer's wider filter, so the tree offers only hosts and compute
            // resources.
            mNavHosts.TreeFilter = TreeFilters.HostSystems | TreeFilters.ComputeResources;            
            // The cast throws if the page is hosted by any wizard other than AddDatastoreWizard.
            mParent = (AddDatastoreWizard) parent;
            mGroupDepth = 0;
            mTitle      = Resource.GetString( "AddDatastoreWizard.SelectHostPage.Title"); // [STR]
            mSubtitle   = Resource.GetString( "AddDatastoreWizard.SelectHostPage.SubTitle"); // [STR]
            mTocEntry   = Resource.GetString( "AddDatastoreWizard.SelectHostPage.TOCentry"); // [STR]
        }

        public override
        void OnActivate()
        {
            mNavHosts.InitTree(mParent.Datacenter);
            TreeNode rootNode  = mNavHosts.NavTree.Nodes[0];
            if (rootNode != null)
            {
                rootNode.Expand();
            }
            // Runs after InitTree so the wizard's earlier host choice, if any, is found in the
            // fresh tree.
            SetSelectedHost(mParent.HostSystem);
            EnableItems();
            mNavHosts.Focus();
        }

        public override
        PageValidationResult ValidateData()
        {
            VmomiSupport.HostSystemNode node = GetSelectedHostNode();
            VpxDebug.Assert(node != null);
            // The node is non-null here because EnableItems only enables Next when
            // GetSelectedHostNode finds a node.
            Vmomi.HostSystem selectedHost = (node).ManagedObject as Vmomi.HostSystem;
            // A host chosen on an earlier pass that differs from the new one makes the disk page
            // reload before EstablishHost records the new host.
            if( mParent.HostSystem != null && mParent.HostSystem != selectedHost)
            {
                mParent.ReloadSelectDiskPage();
            }
            mParent.EstablishHost(selectedHost);
            return PageValidationResult.Success;
        }

        private VmomiSupport.HostSystemNode GetSelectedHostNode( )
        {
            QuabeVia.ManagedObject selectedEntity       = mNavHosts.SelectedObject;  
            VmomiSupport.HostSystemNode selectedHostNode  = null;
            // A host maps straight to its inventory node.
            if (selectedEntity is Vmomi.HostSystem)
            {
                Vmomi.HostSystem hostEntity = selectedEntity as Vmomi.HostSystem;
                selectedHostNode = hostEntity.Service.Inventory.GetNode<VmomiSupport.HostSystemNode>(hostEntity);
            }
            else if (selectedEntity is Vmomi.ComputeResource && 
                !(selectedEntity is Vmomi.ClusterComputeResource))
            {
                Vmomi.ComputeResource resourceEntity = selectedEntity as Vmomi.ComputeResource;
                VmomiSupport.ComputeResourceNode resource = resourceEntity.Service.Inventory.GetNode<VmomiSupport.ComputeResourceNode>(resourceEntity);
                if (resource != null)
                {
                    selectedHostNode = resource.HostSystemNode;
                }
            }

            return  selectedHostNode;
        }
        
        //
        // Used to set the selection of the host
        //
        private void SetSelectedHost(Vmomi.HostSystem host)
        {
            if (host != null)
            {
                mNavHosts.SelectedObject = host;
                // If the tree did not accept the host as a selection, the host's parent compute
                // resource is selected instead, and GetSelectedHostNode maps it back to the same
                // host.
                if (mNavHosts.SelectedObject == null)
                {
                    VmomiSupport.HostSystemNode selectedHostNode = host.Service.Inventory.GetNode<VmomiSupport.HostSystemNode>(host);
                    VmomiSupport.ComputeResourceNode resource = selectedHostNode.ParentNode as VmomiSupport.ComputeResourceNode;
                    mNavHosts.SelectedObject = resource.ManagedObject;
                }
            }
        }

        //
        // Enables items if a valid node is selected 
        //
        private void EnableItems()
        {
            //
            // Disable by default
            //
            mParent.NextEnabled     = false;

            VmomiSupport.HostSystemNode selectedNode  = GetSelectedHostNode();
            
            //
            // Enable the next button if the host node is connected and the user has the right privileges
            //
            if (selectedNode != null)
            {
                // Both a connected state and the storage-configuration privilege are required; a
                // disconnected host or a missing privilege leaves Next disabled.
                mParent.NextEnabled     =
                    (selectedNode.ConnectionState == Vmomi.HostSystem.ConnectionState.connected) &&
                    Helper.CheckPrivilegeOnEntity((selectedNode).ManagedObject as Vmomi.ManagedEntity, VmomiSupport.PrivilegeIds.Host.Config.Storage);
            }           
        }
        
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectHostPage));
            this.mNavHosts = new NavView();
            this.SuspendLayout();
            // 
            // navHosts
            // 
            this.mNavHosts.Active = false;
            this.mNavHosts.AutoArrangeButtons = false;
            resources.ApplyResources(this.mNavHosts, "navHosts");
            this.mNavHosts.BackColor = System.Drawing.SystemColors.Control;
            this.mNavHosts.Behavior = VpxClientCommon.Options.None;
            this.mNavHosts.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.mNavHosts.BottomSeparator = false;
            this.mNavHosts.ButtonsStartPosition = new System.Drawing.Point(4, 6);
            this.mNavHosts.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.None;
            this.mNavHosts.CanHideToolbar = true;
            this.mNavHosts.CanShowButtonsTextOptions = true;
            this.mNavHosts.CanShowVMs = true;
            this.mNavHosts.ControlIndex = 0;
            this.mNavHosts.DockPaddingExtend = 6;
            this.mNavHosts.GapBetweenButtons = 4;
            this.mNavHosts.HasBorder = false;
            this.mNavHosts.InsertControl = false;
            this.mNavHosts.LeftSeparator = false;
            this.mNavHosts.Name = "navHosts";
            this.mNavHosts.RightSeparator = false;
            this.mNavHosts.SelectedObject = null;
            this.mNavHosts.SelectionOnlyMode = true;
            this.mNavHosts.Serializable = false;
            this.mNavHosts.ShowDomainSelector = false;
            this.mNavHosts.SlidingBtnText = "";
            this.mNavHosts.StyleEx = ((long)(0));
            this.mNavHosts.TabStyleButtons = false;
            this.mNavHosts.ToolbarProp = "";
            this.mNavHosts.TopSeparator = false;
            this.mNavHosts.TreeFilter = (TreeFilters)(TreeFilters.HostSystems | TreeFilters.ComputeResources | TreeFilters.VirtualMachines | TreeFilters.Templates | TreeFilters.VirtualApps);
            this.mNavHosts.TreeStyle = TreeStyles.Unspecified;
            this.mNavHosts.ViewID = EvteTo.CustomControls.ViewID.Host;
            this.mNavHosts.ViewType = EvteTo.CustomControls.ViewType.SlidingPanel;
            this.mNavHosts.SelectionChanged += new SelectionChangedEventHandler(mNavHosts_SelectionChanged);
            // 
            // SelectHostPage
            // 
            this.Controls.Add(this.mNavHosts);
            resources.ApplyResources(this, "$this");
            this.Name = "SelectHostPage";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Every selection change re-runs EnableItems, so Next tracks the current node.
        /// </summary>
        private void mNavHosts_SelectionChanged(object sender)
        {
            EnableItems();
        }
    }
}
