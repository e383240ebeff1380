/*
 * Datacenter view that lists the IP pools, shows details of the selected one and lets the user
 * add, edit or remove pools. Populate starts an asynchronous QueryIpPools on the datacenter taken
 * from ManagedObject. OnQueryIpPools rebuilds the list, keeps the old selection by pool Id and
 * selects an item, which raises SelectedIndexChanged to fill the detail controls and update the
 * command links. mQueryIpPools marks a query in flight, so only one runs at a time. Loading,
 * becoming visible, a 60-second timer while visible, a managed-object refresh and each successful
 * create, update or destroy all call Populate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VpxClient.Common.Util;
using QuabeVia.Utils;
using VpxClient.Common.Localization;

namespace VpxClient.Voe.IpPoolConfig {

    public class IpPools :
        VpxClientCommon.ViewData {

        /// <summary>
        /// Last pool array returned by the server. It stays null until the first query succeeds and
        /// is handed to the edit dialog on every add or edit.
        /// </summary>
        private Vmomi.VApp.IpPoolArray mIpPools;
        /// <summary>
        /// Non-null while a QueryIpPools call is pending; OnQueryIpPools clears it in its finally
        /// block.
        /// </summary>
        private QuabeVia.MethodInvocation mQueryIpPools;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel mLeftPanel;
        private System.Windows.Forms.Splitter mSplitter;
        private System.Windows.Forms.Panel mRightPanel;
        private System.Windows.Forms.ListView mIpPoolList;
        private EvteTo.CustomControls.LinkLabelEx mAddLink;
        private System.Windows.Forms.ColumnHeader chName;
        private EvteTo.CustomControls.LinkLabelEx mRemoveLink;
        private IpPoolDetailsControl mIpv4Details;
        private IpPoolDetailsControl mIpv6Details;
        private Panel mDetailsPanel;
        private EvteTo.CustomControls.LinkLabelEx mPropertiesLink;
        private NetworkDetailsControl mNetworkDetails;
        private ContextMenuStrip cmPoolList;
        private ToolStripMenuItem miProperties;
        private ToolStripMenuItem miRemove;
        private ToolStripMenuItem miAdd;
        private Label staticIpPoolsLabel;
        private Label staticDetailsLabel;
        private Timer mRefreshTimer;

        /// <summary>
        /// No item is selected yet, so Remove and Properties start disabled in both the links and
        /// the context menu.
        /// </summary>
        public IpPools() {
            InitializeComponent();

            mIpPools = null;
            mQueryIpPools = null;

            mPropertiesLink.Enabled = false;
            miProperties.Enabled = false;

            mRemoveLink.Enabled = false;
            miRemove.Enabled = false;
        }

        /// <summary>
        /// Starts a pool query before calling the base implementation.
        /// </summary>
        protected override void RefreshManagedObjectRelatedData() {
            Populate();

            base.RefreshManagedObjectRelatedData();
        }

        /// <summary>
        /// Starts at most one query at a time: while mQueryIpPools is set, the call returns at once
        /// and the pending query's callback does the refresh. If starting the query throws, the
        /// error is shown and mQueryIpPools stays null.
        /// </summary>
        private void Populate() {

            if (mQueryIpPools != null) {
                return;
            }

            try {
                Vmomi.Datacenter datacenter = ManagedObject as Vmomi.Datacenter;
                VpxDebug.Assert(datacenter != null);

                Vmomi.IpPoolManager ipPoolManager =
                    datacenter.Service.ServiceInstanceContent.IpPoolManager;

                mQueryIpPools = ipPoolManager.QueryIpPools(
                    datacenter, OnQueryIpPools);
            }
            catch (Exception e) {
                VpxClientCommon.Util.Dialogs.ShowException(e);
            }
        }

        /// <summary>
        /// Callback for the asynchronous query. A callback for another invocation, or one carrying
        /// an error, is logged and leaves the list as it was. In every case the finally block
        /// clears mQueryIpPools so the next Populate can start a new query.
        /// </summary>
        private void OnQueryIpPools(QuabeVia.MethodInvocation mi) {
            try {
                
                if (mi != mQueryIpPools) {
                    Log.Trace("Async QueryIpPools mismatch");
                    return;
                }

                if (mi.Error != null) {
                    Log.Trace(mi.Error);
                    return;
                }

                mIpPools = mi.ReturnValue as Vmomi.VApp.IpPoolArray;
                VpxDebug.Assert(mIpPools != null);

                // The selection is remembered only when exactly one item is selected, because the
                // list is cleared next.
                Vmomi.VApp.IpPool oldSelection = null;
                if (mIpPoolList.SelectedItems.Count == 1) {
                    oldSelection = mIpPoolList.SelectedItems[0].Tag as Vmomi.VApp.IpPool;
                }

                mIpPoolList.Items.Clear();

                foreach (Vmomi.VApp.IpPool pool in mIpPools) {
                    ListViewItem item = new ListViewItem();

                    // Pool names are shown unescaped, while the Tag keeps the pool object itself.
                    item.Text = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(pool.Name);

                    // Joins the associated network names; for example, two associations named A
                    // and B give the sub-item text "A, B".
                    string[] networks = new string[pool.NetworkAssociation.Count];
                    for (int i = 0; i < pool.NetworkAssociation.Count; i++) {
                        networks[i] = pool.NetworkAssociation[i].NetworkName;
                    }

                    item.SubItems.Add(String.Join(", ", networks));
                    item.Tag = pool;

                    mIpPoolList.Items.Add(item);
                }

                // Selects the first item by default, and a pool whose Id equals the old
                // selection's Id replaces it. A null Id counts as 0 on both sides, and the loop
                // does not stop at a match, so the last matching item wins. Setting Selected
                // raises SelectedIndexChanged, which fills the details.
                if (mIpPoolList.Items.Count > 0) {
                    ListViewItem item = mIpPoolList.Items[0];

                    if (oldSelection != null) {
                        foreach (ListViewItem tempItem in mIpPoolList.Items) {
                            if (tempItem.Tag is Vmomi.VApp.IpPool) {
                                Vmomi.VApp.IpPool tempPool = (Vmomi.VApp.IpPool)tempItem.Tag;
                                if ((tempPool.Id == null ? 0 : (int)tempPool.Id) == (oldSelection.Id == null ? 0 : (int)oldSelection.Id)) {
                                    item = tempItem;
                                }
                            }
                        }
                    }

                    item.Selected = true;
                }
                else {
                    // With no pools no selection event follows, so the details are hidden here
                    // directly.
                    PopulateDetails(null);
                }

                // A width of -2 makes the ListView size the column automatically.
                chName.Width = -2;

                // Recomputes link states for the new list, also when no selection change was
                // raised.
                UpdateCommandLinks();
            }
            finally {
                mQueryIpPools = null;
            }
        }

        /// <summary>
        /// A null pool hides and clears the IPv4, IPv6 and network detail controls; otherwise they
        /// are filled before being shown. The two IpPoolDetailsControl instances get the same call,
        /// with true for the IPv4 config and false for the IPv6 one. Layout stays suspended
        /// throughout.
        /// </summary>
        private void PopulateDetails(Vmomi.VApp.IpPool pool) {
            try {
                SuspendLayout();
                
                if (pool == null) {
                    mIpv4Details.Visible = false;
                    mIpv6Details.Visible = false;
                    mNetworkDetails.Visible = false;
                    mIpv4Details.SetIpConfiguration(null, true);
                    mIpv6Details.SetIpConfiguration(null, false);
                    mNetworkDetails.SetIpPool(null);
                }
                else {
                    mIpv4Details.SetIpConfiguration(pool.Ipv4Config, true);
                    mIpv6Details.SetIpConfiguration(pool.Ipv6Config, false);
                    mNetworkDetails.SetIpPool(pool);
                    mIpv4Details.Visible = true;
                    mIpv6Details.Visible = true;
                    mNetworkDetails.Visible = true;
                }
            }
            finally {
                //Put the windows in the right order
                mIpv6Details.Location = new Point(mIpv4Details.Location.X, mIpv4Details.Location.Y + mIpv4Details.Height);
                // Each control is placed directly below the previous one using its Height read
                // after the Set calls. Because this is in finally, it runs even if a Set call
                // throws.
                mNetworkDetails.Location = new Point(mIpv6Details.Location.X, mIpv6Details.Location.Y + mIpv6Details.Height);
                ResumeLayout();
            }
        }

        /// <summary>
        /// Details and command links follow the selection. With MultiSelect off, anything but one
        /// selected item clears the details.
        /// </summary>
        private void mIpPoolList_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateCommandLinks();

            if (mIpPoolList.SelectedItems.Count == 1) {
                PopulateDetails(mIpPoolList.SelectedItems[0].Tag as Vmomi.VApp.IpPool);
            }
            else {
                PopulateDetails(null);
            }
        }

        /// <summary>
        /// Add needs only the IpPoolConfig privilege on the datacenter. Remove and Properties need
        /// that privilege and exactly one selected pool. Each link and its matching context-menu
        /// item always get the same state.
        /// </summary>
        private void UpdateCommandLinks() {
            Vmomi.Datacenter datacenter = ManagedObject as Vmomi.Datacenter;
            VpxDebug.Assert(datacenter != null);

            mAddLink.Enabled = VpxClientCommon.Util.Helper.CheckPrivilegeOnEntity(datacenter,
                VmomiSupport.PrivilegeIds.Datacenter.IpPoolConfig);
            miAdd.Enabled = mAddLink.Enabled;

            if (mIpPoolList.SelectedItems.Count == 1) {
                bool isPoolConfigAllowed = VpxClientCommon.Util.Helper.CheckPrivilegeOnEntity(datacenter,
                    VmomiSupport.PrivilegeIds.Datacenter.IpPoolConfig);

                mRemoveLink.Enabled = isPoolConfigAllowed;
                miRemove.Enabled = isPoolConfigAllowed;

                mPropertiesLink.Enabled = isPoolConfigAllowed;
                miProperties.Enabled = isPoolConfigAllowed;
            }
            else {
                mRemoveLink.Enabled = false;
                miRemove.Enabled = false;

                mPropertiesLink.Enabled = false;
                miProperties.Enabled = false;
            }
        }

        /// <summary>
        /// Load and VisibleChanged can both call Populate; the pending-query guard keeps this to
        /// one query.
        /// </summary>
        private void IpPools_Load(System.Object sender, System.EventArgs e) {
            Populate();
        }

        /// <summary>
        /// Refreshes at once on becoming visible and then every 60 000 ms through the timer. Hiding
        /// the view stops the timer refreshes.
        /// </summary>
        private void IpPools_VisibleChanged(object sender, EventArgs e) {
            if (Visible) {
                Populate();
                mRefreshTimer.Interval = 60 * 1000;
                mRefreshTimer.Enabled = true;
            }
            else {
                mRefreshTimer.Enabled = false;
            }
        }

        private void mAddLink_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            AddPool();
        }

        private void miAdd_Click(object sender, EventArgs e) {
            AddPool();
        }

        /// <summary>
        /// Passes a null pool so the dialog creates a new one. On OK the returned pool is created
        /// on the datacenter and the list is reloaded; a create error is shown and skips the
        /// reload.
        /// </summary>
        private void AddPool() {

            Vmomi.VApp.IpPool pool = null;

            if (EditOrCreatePool(ref pool)) {
                Vmomi.Datacenter datacenter = ManagedObject as Vmomi.Datacenter;
                VpxDebug.Assert(datacenter != null);

                Vmomi.IpPoolManager ipPoolManager =
                    datacenter.Service.ServiceInstanceContent.IpPoolManager;

                try {
                    using (new VpxClient.Common.Util.HourglassCursor()) {
                        ipPoolManager.CreateIpPool(datacenter, pool);
                        Populate();
                    }
                }
                catch (Exception e) {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }
        }

        private void mRemoveLink_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            RemoveSelectedPool();
        }

        private void miRemove_Click(object sender, EventArgs e) {
            RemoveSelectedPool();
        }

        /// <summary>
        /// Requires exactly one selected pool. A pool still associated with networks gets the
        /// force-remove warning and, if confirmed, is destroyed with force set; other pools get the
        /// plain warning. Both dialogs default to the second button, so pressing Enter answers No
        /// and returns.
        /// </summary>
        private void RemoveSelectedPool() {

            VpxDebug.Assert(mIpPoolList.SelectedItems.Count == 1);

            Vmomi.Datacenter datacenter = ManagedObject as Vmomi.Datacenter;
            VpxDebug.Assert(datacenter != null);

            Vmomi.VApp.IpPool pool = (Vmomi.VApp.IpPool)mIpPoolList.SelectedItems[0].Tag;
            VpxDebug.Assert(pool != null);

            bool forceRemove = false;
            if (pool.NetworkAssociation.Count > 0) {
                if (VpxClientCommon.Util.Dialogs.ShowWarning(
                    Resource.GetString("vpxClient.IpPools.ForceRemoveMessage"),
                    Resource.GetString("vpxClient.IpPools.RemoveTitle"),
                    MessageBoxButtons.YesNo,
                    MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
                    return;
                }
                forceRemove = true;
            }
            else
            if (VpxClientCommon.Util.Dialogs.ShowWarning(
                Resource.GetString("vpxClient.IpPools.RemoveMessage"),
                Resource.GetString("vpxClient.IpPools.RemoveTitle"),
                MessageBoxButtons.YesNo,
                MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
                return;
            }

            Vmomi.IpPoolManager ipPoolManager =
                datacenter.Service.ServiceInstanceContent.IpPoolManager;

            try {
                using (new VpxClient.Common.Util.HourglassCursor()) {
                    // A null Id is sent as 0.
                    ipPoolManager.DestroyIpPool(datacenter, 
                        pool.Id == null ? 0 : (int)pool.Id, forceRemove);
                    Populate();
                }
            }
            catch (Exception e) {
                VpxClientCommon.Util.Dialogs.ShowException(e);
            }
        }

        private void mPropertiesLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            EditSelectedPool();
        }

        private void miProperties_Click(object sender, EventArgs e) {
            EditSelectedPool();
        }

        /// <summary>
        /// Shared by add and edit. It loads the datacenter's networks, then opens EditIpPoolConfig
        /// with the given pool (null for a new one), the current pool list and those networks. It
        /// returns true and replaces pool with the dialog's result only on OK. A failure while
        /// loading networks is shown and returns false without opening the dialog.
        /// </summary>
        private bool EditOrCreatePool(ref Vmomi.VApp.IpPool pool) {
            Vmomi.Datacenter datacenter = ManagedObject as Vmomi.Datacenter;
            VpxDebug.Assert(datacenter != null);

            Vmomi.NetworkArray networks;

            try {
                using (new VpxClient.Common.Util.HourglassCursor()) {
                    networks = datacenter.GetNetwork();
                }
            }
            catch (Exception e) {
                VpxClientCommon.Util.Dialogs.ShowException(e);
                return false;
            }

            EditIpPoolConfig dialog = new EditIpPoolConfig(
                pool, mIpPools, networks);

            using (dialog) {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    pool = dialog.IpPool;
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Requires exactly one selected pool. The dialog's edited result is sent with UpdateIpPool
        /// and the list is reloaded; errors are shown.
        /// </summary>
        private void EditSelectedPool() {
            VpxDebug.Assert(mIpPoolList.SelectedItems.Count == 1);

            Vmomi.VApp.IpPool pool = (Vmomi.VApp.IpPool)mIpPoolList.SelectedItems[0].Tag;
            VpxDebug.Assert(pool != null);

            if (EditOrCreatePool(ref pool)) {
                Vmomi.Datacenter datacenter = ManagedObject as Vmomi.Datacenter;
                VpxDebug.Assert(datacenter != null);

                Vmomi.IpPoolManager ipPoolManager =
                    datacenter.Service.ServiceInstanceContent.IpPoolManager;

                try {
                    using (new VpxClient.Common.Util.HourglassCursor()) {
                        ipPoolManager.UpdateIpPool(datacenter, pool);
                        Populate();
                    }
                }
                catch (Exception e) {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }
        }

        /// <summary>
        /// Fires every 60 seconds while the view is visible; a tick during a pending query does
        /// nothing.
        /// </summary>
        private void mRefreshTimer_Tick(object sender, EventArgs e) {
            Populate();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the split layout: the pool list with Add and Remove links on the left, and the
        /// details panel with the Properties link on the right. The list is single-select, sorted
        /// ascending and shares its handlers with the context menu. The timer's interval is set
        /// only when the view becomes visible.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IpPools));
            this.mLeftPanel = new System.Windows.Forms.Panel();
            this.staticIpPoolsLabel = new System.Windows.Forms.Label();
            this.mIpPoolList = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.cmPoolList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.miRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.miAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mAddLink = new EvteTo.CustomControls.LinkLabelEx();
            this.mRemoveLink = new EvteTo.CustomControls.LinkLabelEx();
            this.mSplitter = new System.Windows.Forms.Splitter();
            this.mRightPanel = new System.Windows.Forms.Panel();
            this.staticDetailsLabel = new System.Windows.Forms.Label();
            this.mDetailsPanel = new System.Windows.Forms.Panel();
            this.mNetworkDetails = new VpxClient.Voe.IpPoolConfig.NetworkDetailsControl();
            this.mIpv4Details = new VpxClient.Voe.IpPoolConfig.IpPoolDetailsControl();
            this.mIpv6Details = new VpxClient.Voe.IpPoolConfig.IpPoolDetailsControl();
            this.mPropertiesLink = new EvteTo.CustomControls.LinkLabelEx();
            this.mRefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.mLeftPanel.SuspendLayout();
            this.cmPoolList.SuspendLayout();
            this.mRightPanel.SuspendLayout();
            this.mDetailsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mLeftPanel
            // 
            this.mLeftPanel.Controls.Add(this.staticIpPoolsLabel);
            this.mLeftPanel.Controls.Add(this.mIpPoolList);
            this.mLeftPanel.Controls.Add(this.mAddLink);
            this.mLeftPanel.Controls.Add(this.mRemoveLink);
            resources.ApplyResources(this.mLeftPanel, "mLeftPanel");
            this.mLeftPanel.MinimumSize = new System.Drawing.Size(160, 100);
            this.mLeftPanel.Name = "mLeftPanel";
            // 
            // staticIpPoolsLabel
            // 
            resources.ApplyResources(this.staticIpPoolsLabel, "staticIpPoolsLabel");
            this.staticIpPoolsLabel.Name = "staticIpPoolsLabel";
            // 
            // mIpPoolList
            // 
            resources.ApplyResources(this.mIpPoolList, "mIpPoolList");
            this.mIpPoolList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName});
            this.mIpPoolList.ContextMenuStrip = this.cmPoolList;
            this.mIpPoolList.FullRowSelect = true;
            this.mIpPoolList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.mIpPoolList.HideSelection = false;
            this.mIpPoolList.MultiSelect = false;
            this.mIpPoolList.Name = "mIpPoolList";
            this.mIpPoolList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.mIpPoolList.UseCompatibleStateImageBehavior = false;
            this.mIpPoolList.View = System.Windows.Forms.View.Details;
            this.mIpPoolList.SelectedIndexChanged += new System.EventHandler(this.mIpPoolList_SelectedIndexChanged);
            // 
            // chName
            // 
            resources.ApplyResources(this.chName, "chName");
            // 
            // cmPoolList
            // 
            this.cmPoolList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miProperties,
            this.miRemove,
            this.miAdd});
            this.cmPoolList.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmPoolList, "cmPoolList");
            // 
            // miProperties
            // 
            this.miProperties.Name = "miProperties";
            resources.ApplyResources(this.miProperties, "miProperties");
            this.miProperties.Click += new System.EventHandler(this.miProperties_Click);
            // 
            // miRemove
            // 
            this.miRemove.Name = "miRemove";
            resources.ApplyResources(this.miRemove, "miRemove");
            this.miRemove.Click += new System.EventHandler(this.miRemove_Click);
            // 
            // miAdd
            // 
            this.miAdd.Name = "miAdd";
            resources.ApplyResources(this.miAdd, "miAdd");
            this.miAdd.Click += new System.EventHandler(this.miAdd_Click);
            // 
            // mAddLink
            // 
            resources.ApplyResources(this.mAddLink, "mAddLink");
            this.mAddLink.Name = "mAddLink";
            this.mAddLink.TabStop = true;
            this.mAddLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mAddLink_LinkClicked);
            // 
            // mRemoveLink
            // 
            resources.ApplyResources(this.mRemoveLink, "mRemoveLink");
            this.mRemoveLink.Name = "mRemoveLink";
            this.mRemoveLink.TabStop = true;
            this.mRemoveLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRemoveLink_LinkClicked);
            // 
            // mSplitter
            // 
            resources.ApplyResources(this.mSplitter, "mSplitter");
            this.mSplitter.Name = "mSplitter";
            this.mSplitter.TabStop = false;
            // 
            // mRightPanel
            // 
            resources.ApplyResources(this.mRightPanel, "mRightPanel");
            this.mRightPanel.Controls.Add(this.staticDetailsLabel);
            this.mRightPanel.Controls.Add(this.mDetailsPanel);
            this.mRightPanel.Controls.Add(this.mPropertiesLink);
            this.mRightPanel.MinimumSize = new System.Drawing.Size(150, 100);
            this.mRightPanel.Name = "mRightPanel";
            // 
            // staticDetailsLabel
            // 
            resources.ApplyResources(this.staticDetailsLabel, "staticDetailsLabel");
            this.staticDetailsLabel.Name = "staticDetailsLabel";
            // 
            // mDetailsPanel
            // 
            resources.ApplyResources(this.mDetailsPanel, "mDetailsPanel");
            this.mDetailsPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mDetailsPanel.Controls.Add(this.mNetworkDetails);
            this.mDetailsPanel.Controls.Add(this.mIpv4Details);
            this.mDetailsPanel.Controls.Add(this.mIpv6Details);
            this.mDetailsPanel.Name = "mDetailsPanel";
            // 
            // mNetworkDetails
            // 
            resources.ApplyResources(this.mNetworkDetails, "mNetworkDetails");
            this.mNetworkDetails.MinimumSize = new System.Drawing.Size(300, 0);
            this.mNetworkDetails.Name = "mNetworkDetails";
            // 
            // mIpv4Details
            // 
            resources.ApplyResources(this.mIpv4Details, "mIpv4Details");
            this.mIpv4Details.MinimumSize = new System.Drawing.Size(300, 0);
            this.mIpv4Details.Name = "mIpv4Details";
            // 
            // mIpv6Details
            // 
            resources.ApplyResources(this.mIpv6Details, "mIpv6Details");
            this.mIpv6Details.MinimumSize = new System.Drawing.Size(300, 0);
            this.mIpv6Details.Name = "mIpv6Details";
            // 
            // mPropertiesLink
            // 
            resources.ApplyResources(this.mPropertiesLink, "mPropertiesLink");
            this.mPropertiesLink.Name = "mPropertiesLink";
            this.mPropertiesLink.TabStop = true;
            this.mPropertiesLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mPropertiesLink_LinkClicked);
            // 
            // mRefreshTimer
            // 
            this.mRefreshTimer.Tick += new System.EventHandler(this.mRefreshTimer_Tick);
            // 
            // IpPools
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mRightPanel);
            this.Controls.Add(this.mSplitter);
            this.Controls.Add(this.mLeftPanel);
            this.Name = "IpPools";
            this.Load += new System.EventHandler(this.IpPools_Load);
            this.VisibleChanged += new System.EventHandler(this.IpPools_VisibleChanged);
            this.mLeftPanel.ResumeLayout(false);
            this.mLeftPanel.PerformLayout();
            this.cmPoolList.ResumeLayout(false);
            this.mRightPanel.ResumeLayout(false);
            this.mRightPanel.PerformLayout();
            this.mDetailsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
