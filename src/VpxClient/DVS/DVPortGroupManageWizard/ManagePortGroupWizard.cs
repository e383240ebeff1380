/*
 * Runs a four-page wizard that lets the user pick policy categories, pick distributed port groups
 * and configure one port policy, then applies that policy to each chosen port group. ManagedEntity
 * must be set before AddPages, because AddPages ends in LoadData, which asserts that the switch
 * and its DVPortGroupData exist. LoadData fetches switch data first and, inside that callback,
 * fetches the port-group list; each step fills the wizard's fields and then tells pages to load
 * from them. The pages share state through the wizard's public properties, and DoFinish turns the
 * final selection into one composite reconfigure command.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Command = VpxClient.DVS.DVSWizard.Command;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.DVS.DVPortGroupCommon;
using VpxClient.DVS.DVSWizard;
using VpxClientCommon.WizardFramework;

namespace VpxClient.DVS.DVPortGroupManageWizard {

    /// <summary>
    /// Dialog for modifying port-group policies
    /// </summary>
    public class ManagePortGroupWizard : TocWizard {

        // param input
        private Vmomi.DistributedVirtualSwitch mDvs;
        // retrieves DVS and port-group data
        private DVPortGroupData mPortGroupData;

        /// <summary>
        /// Created once in the constructor with this wizard as owner, so the
        /// SelectedPolicyCategories setter can call into them at any time after construction.
        /// </summary>
        private readonly SelectPolicyPage mPageSelectPolicy;
        private readonly SelectPortGroupPage mPageSelectPortGroup;
        private readonly ConfigurePolicyPage mPageConfigurePolicy;
        private readonly TocSummaryPage mPageSummary;

        #region Operational data
        /// <summary>
        /// Filled only by the LoadDvsData callback; until it runs, this and the related getters
        /// return null.
        /// </summary>
        private Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo mDvsCfgInfo;
        private Vmomi.DistributedVirtualSwitch.Capability mDvsCapability;
        private Vmomi.Dvs.NetworkResourcePoolArray mResourcePools;
        private Vmomi.DistributedVirtualSwitch.NameArrayUplinkPortPolicy mDvsUplinkPortPolicy;

        /// <summary>
        /// Built lazily by PvlanMap from the switch's PVLAN entries, keyed by secondary VLAN id.
        /// </summary>
        private Dictionary<int, Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry> mPvlanMap;

        /// <summary>List of port-group binding info objects</summary>
        private List<PortGroupBindingInfo> mPortGroupBindingInfoList;
        #endregion

        #region UI selected data
        /// <summary>Array of selected policy categories (displayed in the original order)</summary>
        private string[] mSelectedPolicyCategories;
        /// <summary>List of port-groups selected by the user</summary>
        private List<PortGroupBindingInfo> mSelectedPortGroupBindingInfoList;
        /// <summary>
        /// The single policy object that DoFinish assigns, unchanged, as DefaultPortConfig of every
        /// port group spec.
        /// </summary>
        private Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy mConfiguredPolicy;
        #endregion

        #region Public properties
        public Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo DvsConfigInfo {
            get {
                return this.mDvsCfgInfo;
            }
        }

        public Vmomi.DistributedVirtualSwitch.Capability DvsCapability {
            get {
                return this.mDvsCapability;
            }
        }

        public Vmomi.Dvs.NetworkResourcePoolArray NetworkResourcePools {
            get {
                return this.mResourcePools;
            }
        }

        public Vmomi.DistributedVirtualSwitch.NameArrayUplinkPortPolicy DvsUplinkPortPolicy {
            get {
                return this.mDvsUplinkPortPolicy;
            }
        }

        /// <summary>
        /// Builds the map on first use once config with PVLAN entries has loaded; while the config
        /// or its PvlanConfig is null it returns null and tries again on the next call. Once built
        /// it is cached, so later changes to mDvsCfgInfo are not reflected. Dictionary.Add throws
        /// if two entries share a secondary VLAN id; entries with secondary ids 101 and 102 give a
        /// two-key map.
        /// </summary>
        public Dictionary<int, Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry> PvlanMap {
            get {
                if (this.mPvlanMap == null) {
                    if (this.mDvsCfgInfo != null && this.mDvsCfgInfo.PvlanConfig != null) {
                        this.mPvlanMap = new Dictionary<int, Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry>();
                        foreach (Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry pvlanEntry in this.mDvsCfgInfo.PvlanConfig) {
                            this.mPvlanMap.Add(pvlanEntry.SecondaryVlanId, pvlanEntry);
                        }
                    }
                }
                return this.mPvlanMap;
            }
        }

        public List<PortGroupBindingInfo> PortGroupBindingInfoList {
            get {
                return this.mPortGroupBindingInfoList;
            }
        }

        public string[] SelectedPolicyCategories {
            get {
                return this.mSelectedPolicyCategories;
            }
            // Stores the array and then notifies both later pages, which keeps them in step with
            // each selector toggle that leaves at least one box checked.
            set {
                this.mSelectedPolicyCategories = value;
                this.mPageSelectPortGroup.UpdatePageForSelectedPolicyCategories();
                this.mPageConfigurePolicy.UpdatePageForSelectedPolicyCategories();
            }
        }

        public List<PortGroupBindingInfo> SelectedPortGroupBindingInfoList {
            get {
                return this.mSelectedPortGroupBindingInfoList;
            }
            set {
                this.mSelectedPortGroupBindingInfoList = value;
            }
        }

        public Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy ConfiguredPolicy {
            get {
                return this.mConfiguredPolicy;
            }
            set {
                this.mConfiguredPolicy = value;
            }
        }

        private bool mIsNetFlowSupported;
        public bool IsNetFlowSupported {
            get {
                return this.mIsNetFlowSupported;
            }
        }

        private bool mIsCDPTSupported;
        public bool IsCDPTSupported {
            get {
                return this.mIsCDPTSupported;
            }
        }

        private bool mIsResAllocSupported;
        public bool IsResAllocSupported {
            get {
                return this.mIsResAllocSupported;
            }
        }

        public Vmomi.DistributedVirtualSwitch ManagedEntity {
            get {
                return this.mDvs;
            }
            // Replacing the switch also replaces the data loader built from it; both must be set
            // before AddPages so LoadData can use them.
            set {
                this.mDvs = value;
                this.mPortGroupData = new DVPortGroupData(this.mDvs);
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Pages are created here, before AddPages registers them, because the property setters and
        /// LoadData reach the page fields directly.
        /// </summary>
        public ManagePortGroupWizard() {
            InitializeComponent();
            VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

            this.mTocWidth = 220;

            this.mPageSelectPolicy = new SelectPolicyPage(this);
            this.mPageSelectPortGroup = new SelectPortGroupPage(this);
            this.mPageConfigurePolicy = new ConfigurePolicyPage(this);
            this.mPageSummary = new TocSummaryPage(this, Resource.GetString("DVPortGroupManageWizard.SummaryPage.Title"),
                Resource.GetString("DVPortGroupManageWizard.SummaryPage.Subtitle"));

            this.mHelpFileName = Constants.HELP_FILE_NAME;
            this.mWzContextHelpID = "IDH_MANAGE_PORTGROUP";
            this.Text = Resource.GetString("DVPortGroupManageWizard.Common.Title");
        }
        #endregion

        #region Wizard framework implementation

        /// <summary>
        /// Load pages and initialize wizard framework
        /// </summary>
        public override void AddPages() {
            // Registration order fixes the page sequence: policy categories, port groups, policy
            // settings, summary.
            this.mPages.AddPage(mPageSelectPolicy);
            this.mPages.AddPage(mPageSelectPortGroup);
            this.mPages.AddPage(mPageConfigurePolicy);
            this.mPages.AddPage(mPageSummary);

            this.mPages.Initialize();

            // Loading starts only after the pages are initialized, because its callbacks call
            // LoadCategories, LoadDefaultConfig and LoadPortGroups on them.
            this.LoadData();
        }

        /// <summary>
        /// Invalidate pages that are following the given page.<br/>
        /// Called when the user changes settings on a specific page as editing
        /// that setting, later-pages might not be relevant anymore.
        /// </summary>
        /// <param name="page"></param>
        public void IncompletePagesFrom(TocWzPage page) {
            // Only a completed page triggers ForceRedoAfter; the table of contents is then redrawn
            // to show the invalidated later entries.
            if (page.Complete) {
                base.ForceRedoAfter(page);
                this.mPages.UpdateToc(tocTOC);
            }
        }

        /// <summary>
        /// Execute the wizard workflow resulting from the user input to<br/>
        ///  + Configure the selected policies to the selected port-groups<br/>
        /// </summary>
        public override void DoFinish() {
            // Returns without building any command when no port group is selected or no policy was
            // configured.
            if (this.SelectedPortGroupBindingInfoList == null || this.SelectedPortGroupBindingInfoList.Count <= 0
                || this.ConfiguredPolicy == null) {
                return;
            }

            Command.CompositeCommand compositeCmd = new Command.CompositeCommand();

            Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec pgSpec;
            foreach (PortGroupBindingInfo pgBindingInfo in this.SelectedPortGroupBindingInfoList) {
                // A fresh spec per port group pairs the shared policy with the ConfigVersion held
                // in that group's binding info.
                pgSpec = Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec.NewInstance();
                pgSpec.DefaultPortConfig = this.ConfiguredPolicy;
                pgSpec.ConfigVersion = pgBindingInfo.ConfigVersion;

                Command.DvpgReconfigureCommand pgReconfigureCmd =
                    new Command.DvpgReconfigureCommand(pgBindingInfo.PortGroup, pgSpec);
                compositeCmd.AddCommand(pgReconfigureCmd, null);
            }

            // All reconfigure commands run through one composite Execute call; for three selected
            // port groups that is three DvpgReconfigureCommand entries.
            compositeCmd.Execute(null, Command.DvsUpdateCommandArgs.Empty);
        }
        #endregion

        /// <summary>
        /// Main thread, load all data required for the dialog
        /// </summary>
        private void LoadData() {
            try {
                // These assertions hold only if ManagedEntity was set before AddPages.
                VpxDebug.Assert(this.mDvs != null);
                VpxDebug.Assert(this.mPortGroupData != null);

                this.mPortGroupData.LoadDvsData((Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo dvsConfigInfo,
                        Vmomi.DistributedVirtualSwitch.Capability dvsCapability,
                        Vmomi.Dvs.NetworkResourcePoolArray resourcePools) => {
                    // A result arriving after the dialog is disposed is dropped instead of
                    // touching its pages.
                    if (this.IsDisposed) {
                        return;
                    }
                    try {
                        // Callback after dvs config fetched
                        this.mDvsCfgInfo = dvsConfigInfo;
                        this.mDvsCapability = dvsCapability;
                        this.mResourcePools = resourcePools;
                        // The as cast leaves DvsUplinkPortPolicy null when the uplink policy is of
                        // any other type.
                        this.mDvsUplinkPortPolicy
                            = this.mDvsCfgInfo.UplinkPortPolicy as Vmomi.DistributedVirtualSwitch.NameArrayUplinkPortPolicy;

                        // The three support flags must be set before LoadCategories, which reads
                        // them to decide which optional selectors to add.
                        this.mIsNetFlowSupported = Util.IsNetFlowSupported(this.DvsCapability);
                        // Passthrough counts as supported only when the feature is visible, its
                        // info is available and no problems are reported.
                        this.mIsCDPTSupported = VpxClient.NetworkPassthrough.Util.IsCDPTFeatureVisible() &&
                            VpxClient.NetworkPassthrough.Util.IsNPTInfoAvailable(this.DvsCapability) &&
                            !VpxClient.NetworkPassthrough.Util.HasNPTProblems(this.DvsCapability);
                        this.mIsResAllocSupported = VpxClient.DVS.ResourceManagement.Util.IsUserDefinedPoolSupported(this.DvsCapability);

                        this.mPageSelectPolicy.LoadCategories();
                        this.mPageConfigurePolicy.LoadDefaultConfig();

                        // Port groups are requested only after the switch data and flags are
                        // stored, so LoadPortGroups runs with them already set.
                        this.mPortGroupData.LoadPortGroupData((List<PortGroupBindingInfo> portGroupBindingInfos) => {
                            if (this.IsDisposed) {
                                return;
                            }
                            try {
                                this.mPortGroupBindingInfoList = portGroupBindingInfos;
                                this.mPageSelectPortGroup.LoadPortGroups();
                            } catch (Exception exception) {
                                // Each callback catches its own errors and shows them in a dialog
                                // instead of letting them escape.
                                VpxClientCommon.Util.Dialogs.ShowException(exception);
                            }
                        }, false);

                    } catch (Exception exception) {
                        VpxClientCommon.Util.Dialogs.ShowException(exception);
                    }
                });

            } catch (Exception ex) {
                VpxClientCommon.Util.Dialogs.ShowException(ex);
            }
        }

        #region Component designer generated code
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagePortGroupWizard));
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
            this.pnlHeading.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.mPnlWait.SuspendLayout();
            this.SuspendLayout();
            // 
            // picWatermark
            // 
            resources.ApplyResources(this.picWatermark, "picWatermark");
            // 
            // tocTOC
            // 
            this.tocTOC.LineColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.tocTOC, "tocTOC");
            // 
            // pnlHeading
            // 
            resources.ApplyResources(this.pnlHeading, "pnlHeading");
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // lblSubtitle
            // 
            resources.ApplyResources(this.lblSubtitle, "lblSubtitle");
            // 
            // mGrayText
            // 
            resources.ApplyResources(this.mGrayText, "mGrayText");
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            // 
            // pnlPage
            // 
            resources.ApplyResources(this.pnlPage, "pnlPage");
            // 
            // mPnlWait
            // 
            resources.ApplyResources(this.mPnlWait, "mPnlWait");
            // 
            // ManagePortGroupWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ManagePortGroupWizard";
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
            this.pnlHeading.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.mPnlWait.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
