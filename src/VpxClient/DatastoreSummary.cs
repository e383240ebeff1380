/*
 * Shows a summary view for one datastore: general details, capacity figures, a list of commands
 * and its storage profile capabilities. The constructor lays out and localizes the controls, and
 * OnFirstVimContext builds the command list. RefreshManagedObjectRelatedData then resets the
 * labels, hooks permission and click handlers and registers a property filter. Property changes
 * come back through OnUpdates to DoProcessUpdate, which fills the General and Capacity panels.
 * CleanupManagedObjectRelatedData removes the handlers again, and the capability panel reloads
 * after Refresh, after a capability edit and when either refresh link is clicked.
 */
using VmomiSupport;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Text;

using EvteTo.CustomControls;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Common;

using VpxClientCommon;
using VpxClientCommon.Util;

using VpxClientCommon.DatastoreBrowserClient;
using VpxClient.DatastoreBrowserUtils;
using VpxClient.Common.Localization;
using VpxClient.StoragePBM.StorageCapabilies;
using MetaTypes = VmomiSupport.MetaTypes;
using PrivilegeIds = VmomiSupport.PrivilegeIds;
namespace VpxClient {

    ///<summary>
    ///The viewer object which displays the details for the Datastore summary.
    ///</summary>
    ///<remarks>
    /// Display the datastore general summary information along with the list of commands which 
    /// can be executed on the datastore.
    ///</remarks>
    public class DatastoreSummary : ViewData {

        private Label mType;
        private Label mTypeLabel;
        private SlidePanel mCmdSlidePanel;
        private CommandList mCommandList;
        private SlidePanel mCapacitySlidePanel;
        private LabelEx mLastUpdated;
        private Label mLastUpdatedLabel;
        private LabelEx mFreeSpace;
        private Label mFreeSpaceLabel;
        private LabelEx mProvisionedSpace;
        private Label mProvisionedSpaceLabel;
        private LabelEx mCapacity;
        private Label mCapacityLabel;
        private LabelEx mLocation;
        private Label mLocationLabel;
        private Label mNumVMs;
        private Label mNumVMsLabel;
        private Label mNumHosts;
        private Label mNumHostsLabel;
        private SlidePanel mGeneralSlidePanel;
        private Panel mGeneralPlaceHolderPanel;
        private Panel mGeneralDatastoreInfoPanel;
        private Panel mGeneralAlarmActionsPanel;
        private Label mAlarmActionsStatusLabel;
        private Label mAlarmActionsLabel;
        private TableLayoutPanel mLeftPlaceHolderTableLayoutPanel;
        /// <summary>
        /// Latest datastore summary received from the property filter, or null until the first
        /// Summary update arrives.
        /// </summary>
        private Vmomi.Datastore.Summary mSummary;
        /// <summary>
        /// The maintenance items are kept so OnDisabledMethodChange can show or hide them when
        /// permissions or disabled methods change.
        /// </summary>
        private CommandListItem mCommandItemEnterMaintainence;
        private CommandListItem mCommandItemExitMaintainence;
        /// <summary>
        /// Only created when connected to more than a single host, so it stays null on single-host
        /// inventories.
        /// </summary>
        private CommandListItem mCommandItemManageCapability;
        /// <summary>
        /// Text shown in Last Updated; it starts as the not-available string and is replaced by the
        /// info timestamp, then reused by each summary refresh.
        /// </summary>
        private string mLastUpdateText;
        private DatastoreCapabilitiesControl mDatastoreCapabilities;
        private TableLayoutPanel mRightPlaceHolderTableLayoutPanel;
        private LinkLabelEx mRefreshDatastoreCapabilitiesLinkLabel;
        private SlidePanel mStorageProfilesSlidePanel;
        private TableLayoutPanel mStorageProfilesTableLayoutPanel;
        private LinkLabelEx mRefreshLinkLabel;

        /// <summary>
        /// Designer layout: the left table holds the General and Commands panels, and the right
        /// table holds Capacity and Storage Profiles. Layout is suspended while children are added
        /// and resumed at the end, so the controls are positioned once.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DatastoreSummary));
            this.mLeftPlaceHolderTableLayoutPanel = new TableLayoutPanel();
            this.mGeneralSlidePanel = new SlidePanel();
            this.mGeneralPlaceHolderPanel = new Panel();
            this.mGeneralAlarmActionsPanel = new Panel();
            this.mAlarmActionsStatusLabel = new Label();
            this.mAlarmActionsLabel = new Label();
            this.mGeneralDatastoreInfoPanel = new Panel();
            this.mType = new Label();
            this.mLocationLabel = new Label();
            this.mTypeLabel = new Label();
            this.mLocation = new LabelEx();
            this.mNumHostsLabel = new Label();
            this.mNumHosts = new Label();
            this.mNumVMs = new Label();
            this.mNumVMsLabel = new Label();
            this.mCmdSlidePanel = new SlidePanel();
            this.mCommandList = new CommandList();
            this.mDatastoreCapabilities = new DatastoreCapabilitiesControl();
            this.mCapacitySlidePanel = new SlidePanel();
            this.mRefreshLinkLabel = new LinkLabelEx();
            this.mLastUpdated = new LabelEx();
            this.mLastUpdatedLabel = new Label();
            this.mFreeSpace = new LabelEx();
            this.mFreeSpaceLabel = new Label();
            this.mProvisionedSpace = new LabelEx();
            this.mProvisionedSpaceLabel = new Label();
            this.mCapacity = new LabelEx();
            this.mCapacityLabel = new Label();
            this.mRightPlaceHolderTableLayoutPanel = new TableLayoutPanel();
            this.mStorageProfilesSlidePanel = new SlidePanel();
            this.mStorageProfilesTableLayoutPanel = new TableLayoutPanel();
            this.mRefreshDatastoreCapabilitiesLinkLabel = new LinkLabelEx();
            this.mLeftPlaceHolderTableLayoutPanel.SuspendLayout();
            this.mGeneralSlidePanel.SuspendLayout();
            this.mGeneralPlaceHolderPanel.SuspendLayout();
            this.mGeneralAlarmActionsPanel.SuspendLayout();
            this.mGeneralDatastoreInfoPanel.SuspendLayout();
            this.mCmdSlidePanel.SuspendLayout();
            this.mCapacitySlidePanel.SuspendLayout();
            this.mRightPlaceHolderTableLayoutPanel.SuspendLayout();
            this.mStorageProfilesSlidePanel.SuspendLayout();
            this.mStorageProfilesTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mLeftPlaceHolderTableLayoutPanel
            // 
            resources.ApplyResources(this.mLeftPlaceHolderTableLayoutPanel, "mLeftPlaceHolderTableLayoutPanel");
            this.mLeftPlaceHolderTableLayoutPanel.Controls.Add(this.mGeneralSlidePanel, 0, 0);
            this.mLeftPlaceHolderTableLayoutPanel.Controls.Add(this.mCmdSlidePanel, 0, 1);
            this.mLeftPlaceHolderTableLayoutPanel.Name = "mLeftPlaceHolderTableLayoutPanel";
            // 
            // mGeneralSlidePanel
            // 
            resources.ApplyResources(this.mGeneralSlidePanel, "mGeneralSlidePanel");
            this.mGeneralSlidePanel.BackColor = System.Drawing.Color.White;
            this.mGeneralSlidePanel.Controls.Add(this.mGeneralPlaceHolderPanel);
            this.mGeneralSlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
            this.mGeneralSlidePanel.HeaderLink = null;
            this.mGeneralSlidePanel.HeaderText = "General";
            this.mGeneralSlidePanel.Loading = false;
            this.mGeneralSlidePanel.Name = "mGeneralSlidePanel";
            this.mGeneralSlidePanel.SlideDownOnCollapse = false;
            // 
            // mGeneralPlaceHolderPanel
            // 
            resources.ApplyResources(this.mGeneralPlaceHolderPanel, "mGeneralPlaceHolderPanel");
            this.mGeneralPlaceHolderPanel.Controls.Add(this.mGeneralAlarmActionsPanel);
            this.mGeneralPlaceHolderPanel.Controls.Add(this.mGeneralDatastoreInfoPanel);
            this.mGeneralPlaceHolderPanel.Name = "mGeneralPlaceHolderPanel";
            // 
            // mGeneralAlarmActionsPanel
            // 
            this.mGeneralAlarmActionsPanel.Controls.Add(this.mAlarmActionsStatusLabel);
            this.mGeneralAlarmActionsPanel.Controls.Add(this.mAlarmActionsLabel);
            resources.ApplyResources(this.mGeneralAlarmActionsPanel, "mGeneralAlarmActionsPanel");
            this.mGeneralAlarmActionsPanel.Name = "mGeneralAlarmActionsPanel";
            // 
            // mAlarmActionsStatusLabel
            // 
            resources.ApplyResources(this.mAlarmActionsStatusLabel, "mAlarmActionsStatusLabel");
            this.mAlarmActionsStatusLabel.Name = "mAlarmActionsStatusLabel";
            // 
            // mAlarmActionsLabel
            // 
            resources.ApplyResources(this.mAlarmActionsLabel, "mAlarmActionsLabel");
            this.mAlarmActionsLabel.Name = "mAlarmActionsLabel";
            // 
            // mGeneralDatastoreInfoPanel
            // 
            this.mGeneralDatastoreInfoPanel.Controls.Add(this.mType);
            this.mGeneralDatastoreInfoPanel.Controls.Add(this.mLocationLabel);
            this.mGeneralDatastoreInfoPanel.Controls.Add(this.mTypeLabel);
            this.mGeneralDatastoreInfoPanel.Controls.Add(this.mLocation);
            this.mGeneralDatastoreInfoPanel.Controls.Add(this.mNumHostsLabel);
            this.mGeneralDatastoreInfoPanel.Controls.Add(this.mNumHosts);
            this.mGeneralDatastoreInfoPanel.Controls.Add(this.mNumVMs);
            this.mGeneralDatastoreInfoPanel.Controls.Add(this.mNumVMsLabel);
            resources.ApplyResources(this.mGeneralDatastoreInfoPanel, "mGeneralDatastoreInfoPanel");
            this.mGeneralDatastoreInfoPanel.Name = "mGeneralDatastoreInfoPanel";
            // 
            // mType
            // 
            resources.ApplyResources(this.mType, "mType");
            this.mType.Name = "mType";
            // 
            // mLocationLabel
            // 
            resources.ApplyResources(this.mLocationLabel, "mLocationLabel");
            this.mLocationLabel.Name = "mLocationLabel";
            // 
            // mTypeLabel
            // 
            resources.ApplyResources(this.mTypeLabel, "mTypeLabel");
            this.mTypeLabel.Name = "mTypeLabel";
            // 
            // mLocation
            // 
            this.mLocation.AntiAliasedText = false;
            resources.ApplyResources(this.mLocation, "mLocation");
            this.mLocation.Name = "mLocation";
            // 
            // mNumHostsLabel
            // 
            resources.ApplyResources(this.mNumHostsLabel, "mNumHostsLabel");
            this.mNumHostsLabel.Name = "mNumHostsLabel";
            // 
            // mNumHosts
            // 
            resources.ApplyResources(this.mNumHosts, "mNumHosts");
            this.mNumHosts.Name = "mNumHosts";
            // 
            // mNumVMs
            // 
            resources.ApplyResources(this.mNumVMs, "mNumVMs");
            this.mNumVMs.Name = "mNumVMs";
            // 
            // mNumVMsLabel
            // 
            resources.ApplyResources(this.mNumVMsLabel, "mNumVMsLabel");
            this.mNumVMsLabel.Name = "mNumVMsLabel";
            // 
            // mCmdSlidePanel
            // 
            this.mCmdSlidePanel.BackColor = System.Drawing.Color.White;
            this.mCmdSlidePanel.Controls.Add(this.mCommandList);
            this.mCmdSlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.mCmdSlidePanel, "mCmdSlidePanel");
            this.mCmdSlidePanel.HeaderLink = null;
            this.mCmdSlidePanel.HeaderText = "Commands";
            this.mCmdSlidePanel.Loading = false;
            this.mCmdSlidePanel.Name = "mCmdSlidePanel";
            this.mCmdSlidePanel.SlideDownOnCollapse = false;
            // 
            // mCommandList
            // 
            this.mCommandList.BackColor = System.Drawing.Color.White;
            this.mCommandList.ImageList = null;
            resources.ApplyResources(this.mCommandList, "mCommandList");
            this.mCommandList.Name = "mCommandList";
            // 
            // mDatastoreCapabilities
            // 
            resources.ApplyResources(this.mDatastoreCapabilities, "mDatastoreCapabilities");
            this.mDatastoreCapabilities.Name = "mDatastoreCapabilities";
            this.mDatastoreCapabilities.StorageCapabilitiesLoaded += new EventHandler(mDatastoreCapabilities_StorageCapabilitiesLoaded);
            // 
            // mCapacitySlidePanel
            // 
            resources.ApplyResources(this.mCapacitySlidePanel, "mCapacitySlidePanel");
            this.mCapacitySlidePanel.BackColor = System.Drawing.Color.White;
            this.mCapacitySlidePanel.Controls.Add(this.mRefreshLinkLabel);
            this.mCapacitySlidePanel.Controls.Add(this.mLastUpdated);
            this.mCapacitySlidePanel.Controls.Add(this.mLastUpdatedLabel);
            this.mCapacitySlidePanel.Controls.Add(this.mFreeSpace);
            this.mCapacitySlidePanel.Controls.Add(this.mFreeSpaceLabel);
            this.mCapacitySlidePanel.Controls.Add(this.mProvisionedSpace);
            this.mCapacitySlidePanel.Controls.Add(this.mProvisionedSpaceLabel);
            this.mCapacitySlidePanel.Controls.Add(this.mCapacity);
            this.mCapacitySlidePanel.Controls.Add(this.mCapacityLabel);
            this.mCapacitySlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
            this.mCapacitySlidePanel.HeaderLink = null;
            this.mCapacitySlidePanel.HeaderText = "Capacity";
            this.mCapacitySlidePanel.Loading = false;
            this.mCapacitySlidePanel.Name = "mCapacitySlidePanel";
            this.mCapacitySlidePanel.SlideDownOnCollapse = false;
            // 
            // mRefreshLinkLabel
            // 
            resources.ApplyResources(this.mRefreshLinkLabel, "mRefreshLinkLabel");
            this.mRefreshLinkLabel.Name = "mRefreshLinkLabel";
            this.mRefreshLinkLabel.TabStop = true;
            this.mRefreshLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(mRefreshLinkLabel_LinkClicked);
            // 
            // mLastUpdated
            // 
            resources.ApplyResources(this.mLastUpdated, "mLastUpdated");
            this.mLastUpdated.AntiAliasedText = false;
            this.mLastUpdated.Name = "mLastUpdated";
            // 
            // mLastUpdatedLabel
            // 
            resources.ApplyResources(this.mLastUpdatedLabel, "mLastUpdatedLabel");
            this.mLastUpdatedLabel.Name = "mLastUpdatedLabel";
            // 
            // mFreeSpace
            // 
            resources.ApplyResources(this.mFreeSpace, "mFreeSpace");
            this.mFreeSpace.AntiAliasedText = false;
            this.mFreeSpace.Name = "mFreeSpace";
            // 
            // mFreeSpaceLabel
            // 
            resources.ApplyResources(this.mFreeSpaceLabel, "mFreeSpaceLabel");
            this.mFreeSpaceLabel.Name = "mFreeSpaceLabel";
            // 
            // mProvisionedSpace
            // 
            resources.ApplyResources(this.mProvisionedSpace, "mProvisionedSpace");
            this.mProvisionedSpace.AntiAliasedText = false;
            this.mProvisionedSpace.Name = "mProvisionedSpace";
            // 
            // mProvisionedSpaceLabel
            // 
            resources.ApplyResources(this.mProvisionedSpaceLabel, "mProvisionedSpaceLabel");
            this.mProvisionedSpaceLabel.Name = "mProvisionedSpaceLabel";
            // 
            // mCapacity
            // 
            resources.ApplyResources(this.mCapacity, "mCapacity");
            this.mCapacity.AntiAliasedText = false;
            this.mCapacity.Name = "mCapacity";
            // 
            // mCapacityLabel
            // 
            resources.ApplyResources(this.mCapacityLabel, "mCapacityLabel");
            this.mCapacityLabel.Name = "mCapacityLabel";
            // 
            // mRightPlaceHolderTableLayoutPanel
            // 
            resources.ApplyResources(this.mRightPlaceHolderTableLayoutPanel, "mRightPlaceHolderTableLayoutPanel");
            this.mRightPlaceHolderTableLayoutPanel.Controls.Add(this.mCapacitySlidePanel, 0, 0);
            this.mRightPlaceHolderTableLayoutPanel.Controls.Add(this.mStorageProfilesSlidePanel, 0, 1);
            this.mRightPlaceHolderTableLayoutPanel.Name = "mRightPlaceHolderTableLayoutPanel";
            // 
            // mStorageProfilesSlidePanel
            // 
            resources.ApplyResources(this.mStorageProfilesSlidePanel, "mStorageProfilesSlidePanel");
            this.mStorageProfilesSlidePanel.BackColor = System.Drawing.Color.White;
            this.mStorageProfilesSlidePanel.Controls.Add(this.mStorageProfilesTableLayoutPanel);
            this.mStorageProfilesSlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
            this.mStorageProfilesSlidePanel.HeaderLink = null;
            this.mStorageProfilesSlidePanel.HeaderText = "Storage Profiles";
            this.mStorageProfilesSlidePanel.Loading = false;
            this.mStorageProfilesSlidePanel.Name = "mStorageProfilesSlidePanel";
            this.mStorageProfilesSlidePanel.SlideDownOnCollapse = false;
            // 
            // mStorageProfilesTableLayoutPanel
            // 
            resources.ApplyResources(this.mStorageProfilesTableLayoutPanel, "mStorageProfilesTableLayoutPanel");
            this.mStorageProfilesTableLayoutPanel.Controls.Add(this.mDatastoreCapabilities, 0, 1);
            this.mStorageProfilesTableLayoutPanel.Controls.Add(this.mRefreshDatastoreCapabilitiesLinkLabel, 0, 0);
            this.mStorageProfilesTableLayoutPanel.Name = "mStorageProfilesTableLayoutPanel";
            // 
            // mRefreshDatastoreCapabilitiesLinkLabel
            // 
            resources.ApplyResources(this.mRefreshDatastoreCapabilitiesLinkLabel, "mRefreshDatastoreCapabilitiesLinkLabel");
            this.mRefreshDatastoreCapabilitiesLinkLabel.Name = "mRefreshDatastoreCapabilitiesLinkLabel";
            this.mRefreshDatastoreCapabilitiesLinkLabel.TabStop = true;
            this.mRefreshDatastoreCapabilitiesLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.mRefreshDatastoreCapabilitiesLinkLabel_LinkClicked);
            // 
            // DatastoreSummary
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mRightPlaceHolderTableLayoutPanel);
            this.Controls.Add(this.mLeftPlaceHolderTableLayoutPanel);
            this.Name = "DatastoreSummary";
            this.ViewType = ViewType.General;
            this.mLeftPlaceHolderTableLayoutPanel.ResumeLayout(false);
            this.mLeftPlaceHolderTableLayoutPanel.PerformLayout();
            this.mGeneralSlidePanel.ResumeLayout(false);
            this.mGeneralSlidePanel.PerformLayout();
            this.mGeneralPlaceHolderPanel.ResumeLayout(false);
            this.mGeneralAlarmActionsPanel.ResumeLayout(false);
            this.mGeneralDatastoreInfoPanel.ResumeLayout(false);
            this.mCmdSlidePanel.ResumeLayout(false);
            this.mCapacitySlidePanel.ResumeLayout(false);
            this.mCapacitySlidePanel.PerformLayout();
            this.mRightPlaceHolderTableLayoutPanel.ResumeLayout(false);
            this.mRightPlaceHolderTableLayoutPanel.PerformLayout();
            this.mStorageProfilesSlidePanel.ResumeLayout(false);
            this.mStorageProfilesSlidePanel.PerformLayout();
            this.mStorageProfilesTableLayoutPanel.ResumeLayout(false);
            this.mStorageProfilesTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        ///<summary>
        ///Constructor
        ///</summary>
        public DatastoreSummary() {
            // The hard-coded header texts set in InitializeComponent are overwritten below with
            // localized strings.
            InitializeComponent();

            mGeneralSlidePanel.HeaderText = Resource.GetString("vpxClient.DatastoreSummary.General");
            mCmdSlidePanel.HeaderText = Resource.GetString("vpxClient.DatastoreSummary.Commands");
            mCapacitySlidePanel.HeaderText = Resource.GetString("vpxClient.DatastoreSummary.Capacity");
            mLastUpdatedLabel.Text = Resource.GetString("vpxClient.DatastoreSummary.LastUpdated");
            mStorageProfilesSlidePanel.HeaderText = Resource.GetString("StoragePBM.SlidePanel.HeaderText.StorageProfiles");
            // Until a Datastore Info update with a timestamp arrives, Last Updated falls back to
            // this not-available text.
            mLastUpdateText = Resource.GetString("vpxClient.NA");
        }

        /// <summary>
        /// Builds the command list once; the order of Items.Add fixes the indexes Refresh 0, Enter
        /// 1, Exit 2 and Browse 3, which RefreshManagedObjectRelatedData relies on.
        /// </summary>
        protected void InitCommandList() {
            // Redraw is turned off while items are added and laid out, then turned back on with a
            // full invalidate, so the list repaints once.
            Helper.SetRedraw(mCommandList.Handle, 0);

            ImageList il = new ImageList();
            il.ImageSize = new Size(16, 16);
            il.ColorDepth = ColorDepth.Depth16Bit;

            // Image indexes follow this order: 0 refresh, 1 browse, 2 maintenance (shared by Enter
            // and Exit), 3 profile edit.
            il.Images.Add(Resource.GetImage("icons/refresh"));
            il.Images.Add(Resource.GetImage("icons/datastore-browse"));
            il.Images.Add(Resource.GetImage("icons/maintainenceMode"));
            il.Images.Add(Resource.GetImage("icons/StoragePBM/storage_profile_edit"));
            mCommandList.ImageList = il;

            // Items with a CommandListItemInfo tag are dispatched by their method in
            // OnCommandListItemClicked; Browse and Manage carry a null tag and are matched
            // otherwise.
            mCommandList.Items.Add(
                Resource.GetString("vpxClient.Refresh"),
                0,
                new CommandListItemInfo(
                    MetaTypes.Vmomi.Datastore.Refresh,
                    new ArrayList()));

            mCommandItemEnterMaintainence = mCommandList.Items.Add(
                Resource.GetString("vpxClient.DatastoreSummary.EnterMaintenanceMode"),
                2,
                new CommandListItemInfo(
                    MetaTypes.Vmomi.Datastore.EnterMaintenanceMode,
                    PrivilegeIds.Datastore.Config));

            mCommandItemExitMaintainence = mCommandList.Items.Add(
                Resource.GetString("vpxClient.DatastoreSummary.ExitMaintenanceMode"),
                2,
                new CommandListItemInfo(
                    MetaTypes.Vmomi.Datastore.ExitMaintenanceMode,
                    PrivilegeIds.Datastore.Config));

            mCommandList.Items.Add(
                Resource.GetString("DatastoreBrowserClient.DatastoreBrowserUserInterface.BrowseCommand"),
                1,
                null);

            // Show Manage Datasttore only if attached to VC.
            if( ! base.VIService.Inventory.IsSingleHost )
            {
                // Enabled only when the service grants both the view and the update privilege for
                // storage profiles.
                this.mCommandItemManageCapability = this.mCommandList.Items.Add(
                    Resource.GetString("StoragePBM.Datastore.ManageDatastoreCapabilityCommand"),
                    3,
                    null);
                this.mCommandItemManageCapability.Enabled = StoragePBM.StoragePbmUtil.HasViewPrivilege( base.VIService ) && StoragePBM.StoragePbmUtil.HasUpdatePrivilege( base.VIService );
            }
            mCommandList.LayoutItems();
            mCmdSlidePanel.ShrinkWrap();

            Helper.SetRedraw(mCommandList.Handle, 1);
            mCommandList.Invalidate(true);
        }

        /// <summary>
        /// Builds the command list before the base handling runs.
        /// </summary>
        public override void OnFirstVimContext() {
            InitCommandList();
            if( this.VIService.Inventory.IsSingleHost )
            {
                // Storage profiles are currently not supported for single host systems
                this.mDatastoreCapabilities.Visible = false;
            }

            base.OnFirstVimContext();
        }

        public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec {
            get {
                // Asks for Datastore properties in the view's context.
                EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl spec =
                    new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
                spec.AddPropertyId(typeof(Vmomi.Datastore));
                return spec;
            }
        }

        /// <summary>
        /// Runs when a datastore is bound to the view; it returns early when no managed object is
        /// set.
        /// </summary>
        protected override void RefreshManagedObjectRelatedData() {
            if (mManagedObject == null)
                return;

            base.VIService.PermissionsManager.AddHandler(mManagedObject as Vmomi.ManagedEntity,
                new QuabeVia.NotifyHandler<EntityDisabilityUpdateArgs>(
                    OnDisabledMethodChange));

            // Every field is reset to the no-data text first, so values from a previously shown
            // datastore never linger before the filter's updates arrive.
            mNumVMs.Text = Resource.GetString("vpxClient.NoData");
            mNumHosts.Text = Resource.GetString("vpxClient.NoData");
            mType.Text = Resource.GetString("vpxClient.NoData");
            mLocation.Text = Resource.GetString("vpxClient.NoData");
            mLastUpdated.Text = Resource.GetString("vpxClient.NoData");
            mFreeSpace.Text = Resource.GetString("vpxClient.NoData");
            mProvisionedSpace.Text = Resource.GetString("vpxClient.NoData");
            mCapacity.Text = Resource.GetString("vpxClient.NoData");

            CreateDatastoreFilter();

            // Adding here means the handler is attached on every refresh;
            // CleanupManagedObjectRelatedData removes it so clicks are not handled twice.
            mCommandList.ItemClicked +=
                new CommandList.CommandListItemClickedEventHandler(
                    OnCommandListItemClicked);

            // Hide Browse if not enough privilege
            bool browseEnabled = Helper.CheckPrivilegeOnEntity(
                mManagedObject as Vmomi.ManagedEntity,
                PrivilegeIds.Datastore.Browse);
            if (mCommandList.Items.Count > 1) {
                // Index 3 is the Browse item added fourth in InitCommandList.
                mCommandList.Items[3].Visible = browseEnabled;
                mCmdSlidePanel.ShrinkWrap();
            }

            LoadStorageCapabilities();
            base.RefreshManagedObjectRelatedData();
        }

        // Create a property filter to let us know when the data on the datastore 
        // is changed
        private void CreateDatastoreFilter() {
            // Any failure while building or registering the filter is reported in an exception
            // dialog instead of propagating.
            try {
                if (mManagedObject == null)
                    return;

                Vmomi.Core.PropertyCollector.FilterSpec spec =
                    Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
                Vmomi.Core.PropertyCollector.ObjectSpec ospec =
                    Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
                ospec.Obj = mManagedObject;
                spec.ObjectSet.Append(ospec);

                Vmomi.Core.PropertyCollector.PropertySpec pspec =
                    Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
                pspec.Type = mManagedObject.GetType();
                // Each path requested here has a matching branch in DoProcessUpdate; a path added
                // here needs a branch there to have any effect.
                pspec.PathSet.Append(
                    MetaTypes.Vmomi.Datastore.PropertyPath.Summary_);
                pspec.PathSet.Append(
                    MetaTypes.Vmomi.Datastore.PropertyPath.Info_);
                pspec.PathSet.Append(
                    MetaTypes.Vmomi.Datastore.PropertyPath.Vm.Length);
                pspec.PathSet.Append(
                    MetaTypes.Vmomi.Datastore.PropertyPath.Host.Length);
                pspec.PathSet.Append(
                    MetaTypes.Vmomi.Datastore.PropertyPath.AlarmActionsEnabled);

                spec.PropSet.Append(pspec);
                CreateFilter(spec);
            } catch (Exception e) {
                Dialogs.ShowException(e);
            }
        }

        protected override void CleanupManagedObjectRelatedData() {
            // A new delegate instance still removes the earlier subscription, because delegates
            // compare equal when their target and method match.
            mCommandList.ItemClicked -=
                new CommandList.CommandListItemClickedEventHandler(
                    OnCommandListItemClicked);

            if (mManagedObject != null) {
                base.VIService.PermissionsManager.RemoveHandler(mManagedObject as Vmomi.ManagedEntity,
                    new QuabeVia.NotifyHandler<EntityDisabilityUpdateArgs>(
                        OnDisabledMethodChange));
            }
            base.CleanupManagedObjectRelatedData();
        }

        protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates) {
            // The try wraps the whole loop, so one failing change reports an exception and skips
            // the rest of that batch.
            try {
                foreach (Vmomi.Core.PropertyCollector.FilterUpdate fUpdate in fUpdates) {
                    foreach (Vmomi.Core.PropertyCollector.ObjectUpdate oUpdate in
                        fUpdate.ObjectSet) {
                        foreach (Vmomi.Core.PropertyCollector.Change change in
                            oUpdate.ChangeSet) {
                            // Changes with a null value are skipped, so DoProcessUpdate can cast
                            // change.Val without a null check.
                            if (change.Val != null)
                                DoProcessUpdate(oUpdate.Obj, change);
                        }
                    }
                }
            } catch (Exception e) {
                Dialogs.ShowException(e);
            }
        }

        /// <summary>
        /// Recomputes whether each maintenance item is visible from the user's privilege and the
        /// entity's disabled methods. It expects InitCommandList to have created both items with
        /// CommandListItemInfo tags, since their Method and Privilege are read from the tag.
        /// </summary>
        private void OnDisabledMethodChange(EntityDisabilityUpdateArgs e) {
            Helper.SetRedraw(mCommandList.Handle, 0);
            mCommandItemEnterMaintainence.Visible = Helper.HasPrivilege(
                (Vmomi.ManagedEntity)mManagedObject, e.DisabledMethods,
                ((CommandListItemInfo)mCommandItemEnterMaintainence.Tag).Method,
                ((CommandListItemInfo)mCommandItemEnterMaintainence.Tag).Privilege);

            mCommandItemExitMaintainence.Visible = false;
            mCommandItemExitMaintainence.Visible = Helper.HasPrivilege(
                (Vmomi.ManagedEntity)mManagedObject, e.DisabledMethods,
                ((CommandListItemInfo)mCommandItemExitMaintainence.Tag).Method,
                ((CommandListItemInfo)mCommandItemExitMaintainence.Tag).Privilege);

            // Visibility changes shift the remaining items, so the list is laid out again and the
            // panel shrinks to fit.
            mCommandList.LayoutItems();
            mCmdSlidePanel.ShrinkWrap();

            Helper.SetRedraw(mCommandList.Handle, 1);
            mCommandList.Invalidate(true);
        }

        /// <summary>
        /// Routes one property change to the control it feeds, comparing the change name against
        /// the paths registered in CreateDatastoreFilter.
        /// </summary>
        private void DoProcessUpdate(
            QuabeVia.ManagedObject mo,
            Vmomi.Core.PropertyCollector.Change change) {
            if (change.Name == MetaTypes.Vmomi.Datastore.PropertyPath.Summary_) {
                // The summary is stored as well as displayed.
                mSummary = (Vmomi.Datastore.Summary)change.Val;
                RefreshDatastoreSummaryData(mSummary);
            } else if(change.Name == MetaTypes.Vmomi.Datastore.PropertyPath.Info_){
                Vmomi.Datastore.Info info = (Vmomi.Datastore.Info)change.Val;
                RefreshDatastoreInfoData(info);
            } else if (change.Name == MetaTypes.Vmomi.Datastore.PropertyPath.Host.Length) {
                mNumHosts.Text = change.Val.ToString();
            } else if (change.Name == MetaTypes.Vmomi.Datastore.PropertyPath.AlarmActionsEnabled) {
                // The alarm-actions panel is shown only when alarm actions are disabled; true
                // hides it.
                mGeneralAlarmActionsPanel.Visible =  !(bool)change.Val;
            } else if (change.Name == MetaTypes.Vmomi.Datastore.PropertyPath.Vm.Length) {
                mNumVMs.Text = change.Val.ToString();
            }            
        }

        /// <summary>
        /// An inaccessible datastore disables the whole command list, not single items.
        /// </summary>
        private void RefreshDatastoreSummaryData(Vmomi.Datastore.Summary summary) {
            mCommandList.Enabled = summary.Accessible;
            mLocation.Text = summary.Url;
            mCapacity.Text = Format.Storage((float)summary.Capacity);
            mFreeSpace.Text = Format.Storage((float)summary.FreeSpace);

            long provisionedSpace = CalculateProvisionedSpace(summary);
            mProvisionedSpace.Text = Format.Storage((float)provisionedSpace);
            // Re-applies the timestamp last taken from Info, or the not-available text if no Info
            // update has arrived yet.
            mLastUpdated.Text = mLastUpdateText;
        }

        /// <summary>
        /// Provisioned space is used space plus uncommitted space; for example capacity 100, free
        /// 40 and uncommitted 30 give 100 - 40 + 30 = 90. A null Uncommitted counts as 0.
        /// </summary>
        private long CalculateProvisionedSpace(Vmomi.Datastore.Summary summary) {
            return summary.Capacity - summary.FreeSpace +
                (summary.Uncommitted != null ? (long)summary.Uncommitted : 0);
        }

        private void RefreshDatastoreInfoData(Vmomi.Datastore.Info info) {
            // Info types other than these three leave the type label at its previous text, which
            // is the no-data text after a refresh.
            if (info is Vmomi.Host.LocalDatastoreInfo) {
                mType.Text = Resource.GetString("vpxClient.DatastoreSummary.File");
            } else if (info is Vmomi.Host.NasDatastoreInfo) {
                mType.Text = Resource.GetString("vpxClient.DatastoreSummary.Nas");
            } else if (info is Vmomi.Host.VmfsDatastoreInfo) {
                mType.Text = Resource.GetString("vpxClient.DatastoreSummary.Vmfs");
            }
            // A null timestamp falls back to the not-available text.
            mLastUpdateText = info.Timestamp != null ? info.Timestamp.ToString() : Resource.GetString("vpxClient.NA");
            mLastUpdated.Text = mLastUpdateText;
        }

        /// <summary>
        /// Dispatches a clicked item. Tagged items are matched by method, Manage by reference, and
        /// any remaining item, which in practice is Browse, opens the datastore browser.
        /// </summary>
        private void OnCommandListItemClicked(object sender, CommandListItem item) {
            try {
                if (item != null)
                {
                    QuabeVia.MethodName method = null;

                    CommandListItemInfo commandInfo;
                    // Items added with a null tag leave method null, so they fall through to the
                    // reference and default branches.
                    if (item.Tag is CommandListItemInfo)
                    {
                        commandInfo = (CommandListItemInfo)item.Tag;
                        method = commandInfo.Method;
                    }

                    VpxDebug.Assert(mManagedObject is Vmomi.Datastore);
                    Vmomi.Datastore ds = (Vmomi.Datastore)mManagedObject;

                    if (method == MetaTypes.Vmomi.Datastore.Refresh)
                    {
                        UiCommands.Datastore.Refresh(ds);
                        // After a datastore refresh, the capability panel is reloaded as well.
                        this.LoadStorageCapabilities();
                    }
                    else if (method == MetaTypes.Vmomi.Datastore.EnterMaintenanceMode)
                    {
                        UiCommands.Datastore.EnterMaintenanceMode(ds);
                    }
                    else if (method == MetaTypes.Vmomi.Datastore.ExitMaintenanceMode)
                    {
                        UiCommands.Datastore.ExitMaintenanceMode(ds);
                    }
                    else if( item == this.mCommandItemManageCapability )
                    {
                        // The form is disposed when the dialog closes; capabilities are reloaded
                        // only when the user confirms with OK.
                        using( ManageDatastoreCapabilityForm form = new ManageDatastoreCapabilityForm( ds ) )
                        {
                            DialogResult r = form.ShowDialog( );
                            if( r == DialogResult.OK )
                            {
                                this.LoadStorageCapabilities( );
                            }
                        }
                    }
                    else
                    {
                        // Opens the datastore browser with callbacks for registering a selected VM
                        // and for exporting and importing media, plus a shared clipboard.
                        DatastoreBrowserUserInterface.Explore(
                            mManagedObject.Service as VmomiSupport.VcService,
                            ds,
                            new DatastoreExplorerControl.RegisterSelectedVMHandler(
                                DatastoreCallbacks.RegisterVMCallback),
                            new DatastoreExplorerControl.ExportMediaToLibraryHandler(
                                DatastoreCallbacks.ExportMediaCallback),
                            new DatastoreExplorerControl.ImportMediaFromLibraryHandler(
                                DatastoreCallbacks.ImportMediaCallback),
                            DatastoreBrowserClipboard.Instance);
                    }
                }
            } catch (Exception e) {
                Dialogs.ShowException(e);
            }
        }
        
        /// <summary>
        /// Starts an asynchronous storage-info refresh; the capability panel reloads in
        /// OnRefreshStorageInfo once the call returns.
        /// </summary>
        private void mRefreshLinkLabel_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            if( mManagedObject != null && mManagedObject is Vmomi.Datastore )
            {
                ( ( Vmomi.Datastore ) mManagedObject ).RefreshStorageInfo(
                    new QuabeVia.MethodInvocationReturnHandler(
                        OnRefreshStorageInfo ) );
            }
        }

        private void OnRefreshStorageInfo( QuabeVia.MethodInvocation method )
        {
            this.LoadStorageCapabilities();
        }

        /// <summary>
        /// The capabilities refresh link is disabled while loading and is re-enabled only by the
        /// StorageCapabilitiesLoaded handler. On a single host it returns at once, so the link
        /// stays disabled.
        /// </summary>
        private void LoadStorageCapabilities( )
        {           
            this.mRefreshDatastoreCapabilitiesLinkLabel.Enabled = false;
            if( this.VIService.Inventory.IsSingleHost )
            {
                // Storage profiles are currently not supported on single host systems, carry out no further operations here
                return;
            }
            // Casts the managed object to a datastore with no type check, so this expects the view
            // to be bound to a Datastore.
            Vmomi.Datastore datastore = ( Vmomi.Datastore ) this.ManagedObject;
            // Sets Bold on the capability control before its capabilities are loaded.
            this.mDatastoreCapabilities.Bold = true;
            mDatastoreCapabilities.LoadStorageCapabilities( datastore );
        }

        private void mRefreshDatastoreCapabilitiesLinkLabel_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            this.LoadStorageCapabilities( );
        }

        /// <summary>
        /// Raised by the capability control once loading finishes; the refresh link is re-enabled
        /// only if the user holds the storage-profile view privilege.
        /// </summary>
        private void mDatastoreCapabilities_StorageCapabilitiesLoaded( object sender, EventArgs e )
        {
            this.mRefreshDatastoreCapabilitiesLinkLabel.Enabled = VpxClient.StoragePBM.StoragePbmUtil.HasViewPrivilege( this.VIService );
        }
    }
}
