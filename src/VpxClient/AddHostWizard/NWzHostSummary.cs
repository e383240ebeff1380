/*
 * Builds the host summary page of the add-host wizard from the wizard's ConnectInfo, filling a
 * scrolling panel with the host name, vendor, model, product name and the sorted names of its
 * virtual machines. OnActivate rebuilds the panel on each call. Before filling it, the page may
 * warn that another server already manages the host or that no license server is configured, and
 * either warning can close the wizard. Labels are stacked by advancing mNextControlY after each
 * one, so the position counter must be reset before every rebuild. AddSummaryItems separately
 * writes host, version, networks and datastores into a list view supplied by the wizard.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using System.ComponentModel;

using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using EvteTo.CustomControls;
using VpxClientGraphics;
using VpxClient;
using VpxClient.Common.Localization;

using Vim = Vmomi;
using Vmomi;
using VmomiSupport;
using PrivilegeIds = VmomiSupport.PrivilegeIds;
using VpxClient.Licensing;
using VpxClient.Licensing.InMemoryModel;

namespace VpxClient.AddHostWizard
{
    /// <summary>
    /// Summary for NWzHostSummary.
    /// </summary>
    public class NWzHostSummary : TocWzPage {
        private System.Windows.Forms.Label mLabelDescription;
        private System.Windows.Forms.Panel mPanelInfo;


        // Required designer variable.
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Top edge for the next label added to mPanelInfo. It is reset to 4 on every rebuild and
        /// advanced by each AddLabel and AddVMLabel call.
        /// </summary>
        private int mNextControlY;         // Y position of the next created control.
        /// <summary>
        /// Layout of the two label columns: names run from x 4 with width 107, and descriptions
        /// start at x 110 with width 300. AddLabel moves a description to the name column's x when
        /// no name is given.
        /// </summary>
        private readonly int NAME_LABEL_X = 4;
        private readonly int NAME_LABEL_WIDTH = 107;


        private readonly int DESC_LABEL_X = 110;
        private readonly int DESC_LABEL_WIDTH = 300;

        public NWzHostSummary()  {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the table-of-contents entry, title and subtitle from localized resources.
        /// </summary>
        public NWzHostSummary(TocWizard myBoss) : base(myBoss) {
            InitializeComponent();
            mGroupDepth = 0;
            mTocEntry = Resource.GetString("AddHostWizard.PageHostSummary.TOCEntry");
            mTitle = Resource.GetString("AddHostWizard.PageHostSummary.Title");
            mSubtitle = Resource.GetString("AddHostWizard.PageHostSummary.Subtitle");
        }

        /// <summary>
        /// Rebuilds the panel before base activation runs, so the content is current on each visit.
        /// The rebuild may close the wizard instead.
        /// </summary>
        public override void OnActivate()
        {
            PopulateHostSummaryListView();
            base.OnActivate();
        }

        #region PopulateHostSummaryListView
        /// <summary>
        /// Update the Host Summary List View 
        /// </summary>
        protected void PopulateHostSummaryListView()
        {
            // Any exception from reading ConnectInfo or building labels is shown in a dialog
            // rather than propagated. The finally block restores the arrow cursor on every path,
            // including the early return after closing the wizard.
            try
            {
                Cursor = Cursors.WaitCursor;
                // Clearing the panel and resetting the Y position stop repeated activations from
                // stacking duplicate labels below the old ones.
                mPanelInfo.Controls.Clear();
                mNextControlY = 4;
                NWz wiz = mWizard as NWz;
                Vim.Host.ConnectInfo connectInfo = wiz.ConnectInfo;

                // If the host is already managed by another server, ask the user whether
                // to close the wizard.
                if (connectInfo.ServerIp != null)
                {
                    // The warning text is chosen by priority: a fault-tolerant VM on the host wins
                    // over DAS cluster membership, which wins over the plain managed-host message.
                    // Each text receives the managing server's IP as format argument 0.
                    string warningMsg = "";
                    if (IsFtVmPresent(connectInfo))
                    {
                        warningMsg = Resource.GetString("AddHostWizard.NWzHostSummary.FtHostManaged");
                    }
                    else if (IsHostInDasCluster(connectInfo))
                    {
                        warningMsg = Resource.GetString("AddHostWizard.NWzHostSummary.HostInDasCluster");
                    }
                    else
                    {
                        warningMsg = Resource.GetString("AddHostWizard.NWzHostSummary.HostManaged");
                    }

                    // Button2 is the default, so the default answer is No. No closes the wizard
                    // and returns before any label is added.
                    DialogResult ansExit =
                        Dialogs.ShowWarning(string.Format(warningMsg, connectInfo.ServerIp.ToString()),
                        Resource.GetString("AddHostWizard.NWzHostSummary.DuplicateManagement"),
                        MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
                    if(ansExit == DialogResult.No)
                    {
                        wiz.Close();
                        return;
                    }
                }

                // The license-server check runs only for versions that Util.IsEsxVersion40
                // rejects. It also requires the user to hold the global Licenses privilege on the
                // inventory root.
                string version = connectInfo.Host.Config.Product.Version;
                // check if we need to show the warning in case there is license server related service.
                if (!Util.IsEsxVersion40(version))
                {
                    bool hasPrivilege = wiz.VimContext.Service.PermissionsManager.IsPrivilegeGrantedOnEntity(
                    wiz.VimContext.Service.Inventory.Root.ManagedObject as ManagedEntity, PrivilegeIds.Global.Licenses);

                    if (hasPrivilege)
                    {
                        bool licenseServerConfigured = Util.IsLicenseServerConfigured(wiz.VimContext.Service);
                        if (!licenseServerConfigured)
                        {
                            // This callback runs when GetEntityLicenseAsync completes. It warns
                            // and closes the wizard only for a successful lookup whose license is
                            // neither an evaluation nor unset. The page keeps building its labels
                            // without waiting for it.
                            Util.GetEntityLicenseReturnHandler del = delegate(bool successful, object entity,
                                                       LicenseData licenseData, string dlfFileVersion)
                                {
                                    if (successful && licenseData != null && !Util.IsEvaluationLicense(licenseData)
                                    && !Util.IsLicenseNotSet(licenseData))
                                    {
                                        Dialogs.ShowWarning(
                                            Resource.GetString("AddHostWizard.NWzHostSummary.LicenseServerNotConfiguredWarning"),
                                            Resource.GetString("AddHostWizard.NWzHostSummary.LicenseServerNotConfiguredTitle"),
                                           MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                                        Cursor = Cursors.Arrow;
                                        wiz.Close();
                                    }
                                };

                            // The service is passed both as the connection and as the entity whose
                            // license is looked up.
                            Util.GetEntityLicenseAsync(wiz.VimContext.Service, wiz.VimContext.Service, del);
                        }
                    }
                }

                // Each AddLabel call places a caption and value on one row and moves mNextControlY
                // down by the description label's height.
                AddLabel(Resource.GetString("AddHostWizard.NWzHostSummary.NameColon"), connectInfo.Host.Config.Name);
                AddLabel(Resource.GetString("AddHostWizard.NWzHostSummary.Vendor"), connectInfo.Host.Hardware.Vendor);
                AddLabel(Resource.GetString("AddHostWizard.NWzHostSummary.Model"), connectInfo.Host.Hardware.Model);
                AddLabel(Resource.GetString("AddHostWizard.NWzHostSummary.Version"), connectInfo.Host.Config.Product.FullName);

                // A 16-pixel gap separates the host details from the VM list.
                mNextControlY += 16;  // Add blank line.

                // The VM heading has an empty value, so the VM names follow on their own rows
                // beneath it.
                AddLabel(Resource.GetString("AddHostWizard.NWzHostSummary.VM"), "");

                List<string> VmNameList = GetVmNameList(connectInfo);

                foreach (string vmName in VmNameList)
                {
                    AddVMLabel(vmName);
                }

                Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                // show message
                Dialogs.ShowException(ex);
            }
            finally
            {
                Cursor = Cursors.Arrow;
            }

        }

        /// <summary>
        /// Returns true at the first VM whose FtInfo role VmHelper.IsFtVm accepts. VMs without
        /// Config or FtInfo are skipped, and a null info or null VM array yields false.
        /// </summary>
        private bool IsFtVmPresent(Vim.Host.ConnectInfo info)
        {
            if (info == null || info.Vm == null)
                return false;

            bool isFtVmPresent = false;
            foreach (Vim.Vm.Summary vm in info.Vm)
            {
                if (vm.Config != null && vm.Config.FtInfo != null)
                {
                    if (VmHelper.IsFtVm(vm.Config.FtInfo.Role))
                    {
                        isFtVmPresent = true; // there is a FT running
                        break;
                    }
                }
            }
            return isFtVmPresent;
        }
        /// <summary>
        /// InDasCluster is a nullable flag, and an absent value counts as not in a cluster.
        /// </summary>
        private bool IsHostInDasCluster(Vim.Host.ConnectInfo info)
        {
            if (info == null || info.InDasCluster == null)
            {
                return false;
            }

            return info.InDasCluster.Value;
        }

        /// <summary>
        /// Get list of VMs in host
        /// </summary>
        /// <param name="info"></param>
        private List<string> GetVmNameList(Vim.Host.ConnectInfo info)
        {
            // Collects the configured names of the host's VMs, skipping summaries without Config,
            // and sorts them with the default string comparer. A null VM array gives an empty
            // list, and null or empty names are later dropped by AddVMLabel.
            List<string> vmNameList = new List<string>();
            if (info.Vm == null)
                return vmNameList;
            foreach (Vim.Vm.Summary vm in info.Vm)
            {
                if (vm.Config != null)
                    vmNameList.Add(vm.Config.Name);
            }
            vmNameList.Sort();
            return vmNameList;
        }


        /// <summary>
        /// A non-null name produces a caption label at x 4 and the value at x 110. A null name
        /// produces only the value label, moved to x 4. Both labels are one font height tall, and
        /// the row advances by the value label's actual Height.
        /// </summary>
        private void AddLabel(string name, string desc){
            int xPos;

            if(name != null){
                LabelEx label = new LabelEx();
                label.AntiAliasedText = false;
                label.Text = name;
                label.Location = new Point(NAME_LABEL_X, mNextControlY);
                label.Size = new Size(NAME_LABEL_WIDTH, Font.Height);
                mPanelInfo.Controls.Add(label);
                xPos = DESC_LABEL_X;
            }
            else{
                xPos = NAME_LABEL_X;
            }

            LabelEx descLabel = new LabelEx();
            descLabel.AntiAliasedText = false;
            
            descLabel.Text = desc;
            descLabel.Location = new Point(xPos, mNextControlY);
            descLabel.Size = new Size(DESC_LABEL_WIDTH, Font.Height);
            mPanelInfo.Controls.Add(descLabel);

            mNextControlY += descLabel.Height;
        }

        private void AddVMLabel(string vmName)
        {
            // Null or empty names add no row and leave the Y position unchanged.
            if (string.IsNullOrEmpty(vmName))
            {
                return;
            }

            Label vmLabel = new Label();
            // The leading spaces leave room for the icon drawn at the label's top-left, because
            // text and image share the same bounds.
            vmLabel.Text = "     " + vmName;
            vmLabel.Location = new Point(NAME_LABEL_X, mNextControlY);
            // The width fills the panel minus the left offset and a 5-pixel margin, and
            // AutoEllipsis truncates longer names. The fixed 17-pixel height matches the increment
            // applied after the label is added.
            vmLabel.Size = new Size(mPanelInfo.Width - NAME_LABEL_X - 5, 17);
            vmLabel.Image = Resource.GetImage("icons/virtualMachine");
            vmLabel.ImageAlign = ContentAlignment.TopLeft;
            vmLabel.TextAlign = ContentAlignment.MiddleLeft;
            vmLabel.AutoEllipsis = true;
            mPanelInfo.Controls.Add( vmLabel );

            mNextControlY += 17;
        }
        #endregion


        #region AddSummaryItems()
        /// <summary>
        /// Add all items to summary listview.
        /// </summary>
        public override void AddSummaryItems(ListView list) 
        {
            // Only the first row of each group carries its caption, and later rows use an empty
            // caption. For example, networks A and B produce the rows "Networks | A" and " | B".
            Vim.Host.ConnectInfo connectInfo = ((NWz)mWizard).ConnectInfo;

            ListViewItem item = new ListViewItem(Resource.GetString("AddHostWizard.PageHostSummary.Host"));
            item.SubItems.Add(connectInfo.Host.Config.Name); 
            list.Items.Add(item);

            item = new ListViewItem(Resource.GetString("AddHostWizard.PageHostSummary.Version"));
            item.SubItems.Add(connectInfo.Host.Config.Product.FullName);
            list.Items.Add(item);

            if(connectInfo.Network.Count > 0){
                for(int i = 0; i < connectInfo.Network.Count; i++){
                    if(i == 0){
                        item = new ListViewItem(Resource.GetString("AddHostWizard.PageHostSummary.Networks"));
                        item.SubItems.Add(connectInfo.Network[i].Summary.Name); 
                        list.Items.Add(item);
                    }
                    else {
                        item = new ListViewItem("");
                        item.SubItems.Add(connectInfo.Network[i].Summary.Name); 
                        list.Items.Add(item);
                    }
                }
            }
            if(connectInfo.Datastore.Count > 0){
                for(int i = 0; i < connectInfo.Datastore.Count; i++ ){
                    // Datastore names are unescaped before display, while network names are shown
                    // as returned.
                    string dataStoreName = Helper.UnescapeSpecialCharacters(connectInfo.Datastore[i].Summary.Name);
                    if(i == 0){
                        item = new ListViewItem(Resource.GetString("AddHostWizard.PageHostSummary.Datastores"));
                        item.SubItems.Add(dataStoreName); 
                        list.Items.Add(item);
                    }
                    else {
                        item = new ListViewItem("");
                        item.SubItems.Add(dataStoreName);
                        list.Items.Add(item);
                    }
                }
            }
        }
        #endregion


        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal, and the base class then
            // releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NWzHostSummary));
            this.mLabelDescription = new System.Windows.Forms.Label();
            this.mPanelInfo = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // mLabelDescription
            // 
            this.mLabelDescription.AccessibleDescription = resources.GetString("mLabelDescription.AccessibleDescription");
            this.mLabelDescription.AccessibleName = resources.GetString("mLabelDescription.AccessibleName");
            this.mLabelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabelDescription.Anchor")));
            this.mLabelDescription.AutoSize = ((bool)(resources.GetObject("mLabelDescription.AutoSize")));
            this.mLabelDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabelDescription.Dock")));
            this.mLabelDescription.Enabled = ((bool)(resources.GetObject("mLabelDescription.Enabled")));
            this.mLabelDescription.Font = ((System.Drawing.Font)(resources.GetObject("mLabelDescription.Font")));
            this.mLabelDescription.Image = ((System.Drawing.Image)(resources.GetObject("mLabelDescription.Image")));
            this.mLabelDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelDescription.ImageAlign")));
            this.mLabelDescription.ImageIndex = ((int)(resources.GetObject("mLabelDescription.ImageIndex")));
            this.mLabelDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabelDescription.ImeMode")));
            this.mLabelDescription.Location = ((System.Drawing.Point)(resources.GetObject("mLabelDescription.Location")));
            this.mLabelDescription.Name = "mLabelDescription";
            this.mLabelDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabelDescription.RightToLeft")));
            this.mLabelDescription.Size = ((System.Drawing.Size)(resources.GetObject("mLabelDescription.Size")));
            this.mLabelDescription.TabIndex = ((int)(resources.GetObject("mLabelDescription.TabIndex")));
            this.mLabelDescription.Text = resources.GetString("mLabelDescription.Text");
            this.mLabelDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelDescription.TextAlign")));
            this.mLabelDescription.Visible = ((bool)(resources.GetObject("mLabelDescription.Visible")));
            // 
            // mPanelInfo
            // 
            this.mPanelInfo.AccessibleDescription = resources.GetString("mPanelInfo.AccessibleDescription");
            this.mPanelInfo.AccessibleName = resources.GetString("mPanelInfo.AccessibleName");
            this.mPanelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mPanelInfo.Anchor")));
            this.mPanelInfo.AutoScroll = ((bool)(resources.GetObject("mPanelInfo.AutoScroll")));
            this.mPanelInfo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mPanelInfo.AutoScrollMargin")));
            this.mPanelInfo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mPanelInfo.AutoScrollMinSize")));
            this.mPanelInfo.BackColor = System.Drawing.SystemColors.Window;
            this.mPanelInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mPanelInfo.BackgroundImage")));
            this.mPanelInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mPanelInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mPanelInfo.Dock")));
            this.mPanelInfo.Enabled = ((bool)(resources.GetObject("mPanelInfo.Enabled")));
            this.mPanelInfo.Font = ((System.Drawing.Font)(resources.GetObject("mPanelInfo.Font")));
            this.mPanelInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mPanelInfo.ImeMode")));
            this.mPanelInfo.Location = ((System.Drawing.Point)(resources.GetObject("mPanelInfo.Location")));
            this.mPanelInfo.Name = "mPanelInfo";
            this.mPanelInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mPanelInfo.RightToLeft")));
            this.mPanelInfo.Size = ((System.Drawing.Size)(resources.GetObject("mPanelInfo.Size")));
            this.mPanelInfo.TabIndex = ((int)(resources.GetObject("mPanelInfo.TabIndex")));
            this.mPanelInfo.Text = resources.GetString("mPanelInfo.Text");
            this.mPanelInfo.Visible = ((bool)(resources.GetObject("mPanelInfo.Visible")));
            // 
            // NWzHostSummary
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.mPanelInfo);
            this.Controls.Add(this.mLabelDescription);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "NWzHostSummary";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);
        }

        #endregion
    }
}
