/*
 * A wizard page that lets the user store a new virtual disk either with the VM or on a datastore
 * picked from a list. On each activation it rebuilds the datastore list from DiskBuilder's
 * summaries and decides which radio choice to force or default to. The radio handlers and the list
 * selection all write DiskBuilder.StorageInfo, where null means "store with the VM", and enable
 * Next from that value. The footnote panel is shown only when Is2TBPlusLun reports the selected
 * LUN.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using System.Text;
using VpxClient.Common;

namespace VpxClient.VMConfig.HWzInternals.HardDisk {
    internal class HDSelectDataStorePage : VirtualDiskBasePage {
        private Label staticLabelTitlePage;
        private ColumnHeader columnHeaderDatastore;
        private ColumnHeader columnHeaderHosts;
        private ListView mListViewDatastores;
        private RadioButton mRadioButtonStoreWithVm;
        private RadioButton mRadioButtonSelectDatastore;
        private TableLayoutPanel mPnlLayout;
        private Panel mPnlFootnote;
        private PictureBox mPicBoxFootnote;
        private Label mLblFootnote;
        private ColumnHeader columnHeaderDatastoreCluster;

        private bool DisplayFootnote {
            get { return mPnlFootnote.Visible; }
            set {
                mPnlFootnote.Visible = value;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because LoadImages assigns an image to
        /// mPicBoxFootnote, which InitializeComponent creates.
        /// </summary>
        public HDSelectDataStorePage() {
            InitializeComponent();
            LoadStrings();
            LoadImages();
            mPageContextID = "IDH_NEW_VM_DISKDSLUN";
        }

        private void LoadStrings() {
            mTitle = Resource.GetString("HWz.VirtualDiskDatastorePage.Title");
            mSubtitle = Resource.GetString("HWz.VirtualDiskDatastorePage.SubTitle");
            mTocEntry = Resource.GetString("HWz.VirtualDiskDatastorePage.TocEntry");
            mSummaryOption = string.Empty;
        }

        private void LoadImages() {
            mPicBoxFootnote.Image = Resource.GetImage("icons/dialogBulletInfo");
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
        }

        public override void OnActivate() {
            base.OnActivate();

            // enable/disable the radios...
            mRadioButtonStoreWithVm.Enabled = true;
            mRadioButtonSelectDatastore.Enabled = true;

            Object lun = DiskBuilder.TargetLunInfos.SelectedItem;
            bool verger2TBPlusLun = Utilities.RDMMapping.Is2TBPlusLun(lun);

            PopulateListViewDatastores(verger2TBPlusLun);
            DisplayFootnote = verger2TBPlusLun;

            // disable "store with VM" if the VM is stored on an NFS volume
            StorageSummaryInfo vmxStorageInfo = DiskBuilder.GetVmxDatastore();
            // Finds the summary whose Datastore is the very object held by the VMX datastore's
            // Entity (a reference check, not a name match). If that datastore is NFS, or the LUN
            // is 2TB-plus and the datastore's VMFS major version is below 5, the page is forced to
            // the list and returns early.
            foreach (Vmomi.Datastore.Summary summary in (QuabeVia.ArrayObject)DiskBuilder.GetDatastoreSummaryArray()) {
                Vmomi.Datastore ds = summary.Datastore;
                if (object.ReferenceEquals(vmxStorageInfo.Entity, ds)) {
                    string type = VpxClient.Common.UiCommands.Datastore.GetDatastoreType(ds);
                    if (type == "NFS") {
                        SwitchToStoreSelectDatastore();
                        mRadioButtonStoreWithVm.Enabled = false;
                        return;
                    }
                    else {
                        int vmfsVersion = Utilities.Datastores.GetDatastoreMajorVMFSVersion(ds);
                        // Example: a 2TB-plus LUN with the VM on a VMFS 3 datastore gives 3 < 5,
                        // so "store with VM" is disabled.
                        if (verger2TBPlusLun && vmfsVersion < 5) {
                            SwitchToStoreSelectDatastore();
                            mRadioButtonStoreWithVm.Enabled = false;
                            return;
                        }
                    }
                }
            }
            // Reached when no VMX datastore match blocks it, so the page defaults to storing with
            // the VM.
            SwitchToStoreWithVm();
        }

        /// <summary>
        /// Each added item's Tag carries a StorageSummaryInfo, which the selection handlers copy
        /// into DiskBuilder.StorageInfo.
        /// </summary>
        private void PopulateListViewDatastores(bool is2TBPlusLun) {
            mListViewDatastores.Items.Clear();
            foreach (var obj in (QuabeVia.ArrayObject)DiskBuilder.GetDatastoreSummaryArray()) {
                Vmomi.Datastore.Summary summary = obj as Vmomi.Datastore.Summary;
                if (summary == null)
                    continue;
                // NFS datastores are never listed, the same type test OnActivate uses to block
                // "store with VM".
                if (summary.Type == "NFS")
                    continue;

                Vmomi.Datastore datastore = summary.Datastore;

                Object lun = DiskBuilder.TargetLunInfos.SelectedItem;
                int vmfsVersion = Utilities.Datastores.GetDatastoreMajorVMFSVersion(datastore);
                // With a 2TB-plus LUN, datastores whose VMFS major version is below 5 are left out
                // of the list.
                if (is2TBPlusLun && vmfsVersion < 5)
                    continue;

                string unescapedName = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(summary.Name);
                ListViewItem item = mListViewDatastores.Items.Add(unescapedName);

                item.Tag = new StorageSummaryInfo(summary);

                // With a null Datastore, the item keeps only its name column, with no host count
                // or cluster.
                if (datastore != null) {
                    long count = ((QuabeVia.ArrayObject)UiCommands.Datastore.GetDatastoreHosts(datastore)).Count;
                    item.SubItems.Add(count.ToString());

                    // The cluster column falls back to the localized "not available" text unless
                    // the datastore's inventory parent is a StoragePod.
                    string ds_parent_name = VpxClient.Common.Localization.Resource.GetString("vpxClient.NA");

                    VmomiSupport.DatastoreNode node = datastore.Service.Inventory.GetNode<VmomiSupport.DatastoreNode>(datastore);
                    if (node != null) {
                        Vmomi.StoragePod parent = node.Parent as Vmomi.StoragePod;
                        if (parent != null)
                            ds_parent_name = parent.Service.Inventory.GetName(parent);
                    }
                    item.SubItems.Add(ds_parent_name);
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private IContainer components;

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HDSelectDataStorePage));
            this.staticLabelTitlePage = new System.Windows.Forms.Label();
            this.mListViewDatastores = new System.Windows.Forms.ListView();
            this.columnHeaderDatastore = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHosts = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDatastoreCluster = new System.Windows.Forms.ColumnHeader();
            this.mRadioButtonStoreWithVm = new System.Windows.Forms.RadioButton();
            this.mRadioButtonSelectDatastore = new System.Windows.Forms.RadioButton();
            this.mPnlLayout = new System.Windows.Forms.TableLayoutPanel();
            this.mPnlFootnote = new System.Windows.Forms.Panel();
            this.mLblFootnote = new System.Windows.Forms.Label();
            this.mPicBoxFootnote = new System.Windows.Forms.PictureBox();
            this.mPnlLayout.SuspendLayout();
            this.mPnlFootnote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPicBoxFootnote)).BeginInit();
            this.SuspendLayout();
            // 
            // staticLabelTitlePage
            // 
            resources.ApplyResources(this.staticLabelTitlePage, "staticLabelTitlePage");
            this.staticLabelTitlePage.Name = "staticLabelTitlePage";
            // 
            // mListViewDatastores
            // 
            this.mListViewDatastores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDatastore,
            this.columnHeaderHosts,
            this.columnHeaderDatastoreCluster});
            resources.ApplyResources(this.mListViewDatastores, "mListViewDatastores");
            this.mListViewDatastores.FullRowSelect = true;
            this.mListViewDatastores.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.mListViewDatastores.HideSelection = false;
            this.mListViewDatastores.MultiSelect = false;
            this.mListViewDatastores.Name = "mListViewDatastores";
            this.mListViewDatastores.UseCompatibleStateImageBehavior = false;
            this.mListViewDatastores.View = System.Windows.Forms.View.Details;
            this.mListViewDatastores.SelectedIndexChanged += new System.EventHandler(this.mListViewDatastores_SelectedIndexChanged);
            // 
            // columnHeaderDatastore
            // 
            resources.ApplyResources(this.columnHeaderDatastore, "columnHeaderDatastore");
            // 
            // columnHeaderHosts
            // 
            resources.ApplyResources(this.columnHeaderHosts, "columnHeaderHosts");
            // 
            // columnHeaderDatastoreCluster
            // 
            resources.ApplyResources(this.columnHeaderDatastoreCluster, "columnHeaderDatastoreCluster");
            // 
            // mRadioButtonStoreWithVm
            // 
            resources.ApplyResources(this.mRadioButtonStoreWithVm, "mRadioButtonStoreWithVm");
            this.mRadioButtonStoreWithVm.Name = "mRadioButtonStoreWithVm";
            this.mRadioButtonStoreWithVm.CheckedChanged += new System.EventHandler(this.mRadioButtonStoreWithVm_CheckedChanged);
            // 
            // mRadioButtonSelectDatastore
            // 
            resources.ApplyResources(this.mRadioButtonSelectDatastore, "mRadioButtonSelectDatastore");
            this.mRadioButtonSelectDatastore.Name = "mRadioButtonSelectDatastore";
            this.mRadioButtonSelectDatastore.CheckedChanged += new System.EventHandler(this.mRadioButtonSelectDatastore_CheckedChanged);
            // 
            // mPnlLayout
            // 
            resources.ApplyResources(this.mPnlLayout, "mPnlLayout");
            this.mPnlLayout.Controls.Add(this.mListViewDatastores, 0, 0);
            this.mPnlLayout.Controls.Add(this.mPnlFootnote, 0, 1);
            this.mPnlLayout.Name = "mPnlLayout";
            // 
            // mPnlFootnote
            // 
            this.mPnlFootnote.Controls.Add(this.mLblFootnote);
            this.mPnlFootnote.Controls.Add(this.mPicBoxFootnote);
            resources.ApplyResources(this.mPnlFootnote, "mPnlFootnote");
            this.mPnlFootnote.Name = "mPnlFootnote";
            // 
            // mLblFootnote
            // 
            resources.ApplyResources(this.mLblFootnote, "mLblFootnote");
            this.mLblFootnote.Name = "mLblFootnote";
            // 
            // mPicBoxFootnote
            // 
            resources.ApplyResources(this.mPicBoxFootnote, "mPicBoxFootnote");
            this.mPicBoxFootnote.Name = "mPicBoxFootnote";
            this.mPicBoxFootnote.TabStop = false;
            // 
            // HDSelectDataStorePage
            // 
            this.Controls.Add(this.mPnlLayout);
            this.Controls.Add(this.mRadioButtonSelectDatastore);
            this.Controls.Add(this.mRadioButtonStoreWithVm);
            this.Controls.Add(this.staticLabelTitlePage);
            resources.ApplyResources(this, "$this");
            this.Name = "HDSelectDataStorePage";
            this.mPnlLayout.ResumeLayout(false);
            this.mPnlFootnote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mPicBoxFootnote)).EndInit();
            this.ResumeLayout(false);

        }

        private void mListViewDatastores_SelectedIndexChanged(object sender, EventArgs e) {
            if (DiskBuilder != null) {
                // Selection changes count only while "select datastore" is checked. Clearing the
                // selection leaves the previous StorageInfo in place.
                if (mListViewDatastores.SelectedItems.Count > 0 && mRadioButtonSelectDatastore.Checked) {
                    DiskBuilder.StorageInfo = mListViewDatastores.SelectedItems[0].Tag as StorageSummaryInfo;
                    EnableNextPageButton(CheckDatastoreName());
                }
            }
        }

        private void mRadioButtonStoreWithVm_CheckedChanged(object sender, EventArgs e) {
            if (mRadioButtonStoreWithVm.Checked) {
                SwitchToStoreWithVm();
            }
        }

        private void mRadioButtonSelectDatastore_CheckedChanged(object sender, EventArgs e) {
            if (mRadioButtonSelectDatastore.Checked) {
                SwitchToStoreSelectDatastore();
            }
        }

        /// <summary>
        /// Setting Checked last raises CheckedChanged only if the radio was unchecked. The handler
        /// then re-enters this method once, and the nested call sees Checked already true, so it
        /// stops there.
        /// </summary>
        private void SwitchToStoreWithVm() {
            if (DiskBuilder != null)
                DiskBuilder.StorageInfo = null;

            // The Next button is always enabled here, because the null StorageInfo already stands
            // for "store with the VM".
            mListViewDatastores.Enabled = false;
            EnableNextPageButton(true);
            mRadioButtonStoreWithVm.Checked = true;
        }

        private void SwitchToStoreSelectDatastore() {
            // Selecting the default item raises SelectedIndexChanged before this radio is checked,
            // so that handler skips it. That is why StorageInfo is assigned explicitly below.
            SelectDefaultDatastore();
            mListViewDatastores.Enabled = true;
            if (DiskBuilder != null)
                DiskBuilder.StorageInfo = GetSelectedStorageInfo();
            // Next stays disabled when the filtered list is empty, since StorageInfo is then null.
            EnableNextPageButton(CheckDatastoreName());
            mRadioButtonSelectDatastore.Checked = true;
        }

        private StorageSummaryInfo GetSelectedStorageInfo() {
            if (mListViewDatastores.SelectedItems.Count > 0)
                return mListViewDatastores.SelectedItems[0].Tag as StorageSummaryInfo;
            return null;
        }

        /// <summary>
        /// Picks the first item only when nothing is selected. An empty list leaves no selection.
        /// </summary>
        private void SelectDefaultDatastore() {
            if (mListViewDatastores.SelectedItems.Count == 0 && mListViewDatastores.Items.Count > 0)
                mListViewDatastores.Items[0].Selected = true;
        }

        /// <summary>
        /// True when there is no DiskBuilder or a datastore has been assigned.
        /// </summary>
        private bool CheckDatastoreName() {
            return DiskBuilder == null || null != DiskBuilder.StorageInfo;
        }
    }
}
