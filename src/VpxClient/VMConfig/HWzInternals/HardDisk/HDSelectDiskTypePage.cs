/*
 * Lets the user choose how a virtual disk is backed. Each radio is tagged with a CreateDiskOptions
 * value and bound through GuiMediator to the builder's BackingOptionSwitch, so a click reaches the
 * DiskBuilder. The builder's BackingOptionChanged event then comes back here to decide whether
 * Next is enabled. The page's summary rows come from a VirtualDiskSummaryBuilder fed by the device
 * builder.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals.HardDisk {
    /// <summary>
    /// Wizard page that chooses disk backing: new, existing, mapped LUN, or no disk when
    /// ShowNoDiskOption allows it.
    /// </summary>
    internal class HDSelectDiskTypePage : VirtualDiskBasePage {
        /// <summary>
        /// Defaults to false, so the "no disk" radio stays hidden and disabled unless a caller opts
        /// in.
        /// </summary>
        private bool mShowNoDiskOption = false;
        private RadioButton mRadioButtonNewDisk;
        private RadioButton mRadioButtonExisting;
        private RadioButton mRadioButtonMapped;
        private Label staticLabelPageTitle;
        private GroupBox staticGroupBoxDisk;
        private Label staticLabelMappedLun;
        private Label statocLabelExistingDisk;
        private RadioButton mRadioButtonNoDisk;
        private Label staticSelectDiskType;

        /// <summary>
        /// Read in OnLoad, so set it before the page loads for the "no disk" radio to be shown.
        /// </summary>
        public bool ShowNoDiskOption {
            get { return mShowNoDiskOption; }
            set { mShowNoDiskOption = value; }
        }

        public HDSelectDiskTypePage() {
            InitializeComponent();
            LoadStrings();
        }

        private void LoadStrings() {
            mTitle = Resource.GetString("HWz.VirtualDiskTypePage.Title");
            mSubtitle = string.Empty;
            mTocEntry = Resource.GetString("HWz.VirtualDiskTypePage.TocEntry");
            mSummaryOption = string.Empty;
        }

        /// <summary>
        /// The help context is set before base.OnLoad, which may read it.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            // Only an NWz host gets this help context; under any other wizard mPageContextID keeps
            // whatever value it already had.
            if (mWizard is NWz)
                mPageContextID = "IDH_NEW_VM_DISKTYPE";
            base.OnLoad(e);

            // bind radios to the VirtualDiskBuilder.BackingOption
            mRadioButtonExisting.Tag = VirtualDiskBuilder.CreateDiskOptions.ReuseDisk;
            mRadioButtonMapped.Tag = VirtualDiskBuilder.CreateDiskOptions.MappedLun;
            mRadioButtonNewDisk.Tag = VirtualDiskBuilder.CreateDiskOptions.CreateDisk;
            mRadioButtonNoDisk.Tag = VirtualDiskBuilder.CreateDiskOptions.None;

            // With no DiskBuilder the radios stay unbound and this page never hears of option
            // changes.
            if (DiskBuilder != null) {
                GuiMediator.Bind(DiskBuilder.BackingOptionSwitch, new RadioButton[] { mRadioButtonExisting, mRadioButtonMapped, mRadioButtonNewDisk, mRadioButtonNoDisk });
                DiskBuilder.BackingOptionChanged += new EventHandler(OnBackingOptionChanged);
            }

            // When hidden, the "no disk" radio is also unchecked so it cannot remain selected out
            // of view.
            mRadioButtonNoDisk.Enabled = mRadioButtonNoDisk.Visible = mShowNoDiskOption;
            if (!mShowNoDiskOption)
                mRadioButtonNoDisk.Checked = false;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private IContainer components;

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HDSelectDiskTypePage));
            this.staticLabelPageTitle = new System.Windows.Forms.Label();
            this.staticGroupBoxDisk = new System.Windows.Forms.GroupBox();
            this.mRadioButtonNoDisk = new System.Windows.Forms.RadioButton();
            this.staticLabelMappedLun = new System.Windows.Forms.Label();
            this.statocLabelExistingDisk = new System.Windows.Forms.Label();
            this.mRadioButtonMapped = new System.Windows.Forms.RadioButton();
            this.mRadioButtonExisting = new System.Windows.Forms.RadioButton();
            this.mRadioButtonNewDisk = new System.Windows.Forms.RadioButton();
            this.staticSelectDiskType = new System.Windows.Forms.Label();
            this.staticGroupBoxDisk.SuspendLayout();
            this.SuspendLayout();
            // 
            // staticLabelPageTitle
            // 
            resources.ApplyResources(this.staticLabelPageTitle, "staticLabelPageTitle");
            this.staticLabelPageTitle.Name = "staticLabelPageTitle";
            // 
            // staticGroupBoxDisk
            // 
            this.staticGroupBoxDisk.Controls.Add(this.mRadioButtonNoDisk);
            this.staticGroupBoxDisk.Controls.Add(this.staticLabelMappedLun);
            this.staticGroupBoxDisk.Controls.Add(this.statocLabelExistingDisk);
            this.staticGroupBoxDisk.Controls.Add(this.mRadioButtonMapped);
            this.staticGroupBoxDisk.Controls.Add(this.mRadioButtonExisting);
            this.staticGroupBoxDisk.Controls.Add(this.mRadioButtonNewDisk);
            resources.ApplyResources(this.staticGroupBoxDisk, "staticGroupBoxDisk");
            this.staticGroupBoxDisk.Name = "staticGroupBoxDisk";
            this.staticGroupBoxDisk.TabStop = false;
            // 
            // mRadioButtonNoDisk
            // 
            resources.ApplyResources(this.mRadioButtonNoDisk, "mRadioButtonNoDisk");
            this.mRadioButtonNoDisk.Name = "mRadioButtonNoDisk";
            // 
            // staticLabelMappedLun
            // 
            resources.ApplyResources(this.staticLabelMappedLun, "staticLabelMappedLun");
            this.staticLabelMappedLun.Name = "staticLabelMappedLun";
            // 
            // statocLabelExistingDisk
            // 
            resources.ApplyResources(this.statocLabelExistingDisk, "statocLabelExistingDisk");
            this.statocLabelExistingDisk.Name = "statocLabelExistingDisk";
            // 
            // mRadioButtonMapped
            // 
            resources.ApplyResources(this.mRadioButtonMapped, "mRadioButtonMapped");
            this.mRadioButtonMapped.Name = "mRadioButtonMapped";
            // 
            // mRadioButtonExisting
            // 
            resources.ApplyResources(this.mRadioButtonExisting, "mRadioButtonExisting");
            this.mRadioButtonExisting.Name = "mRadioButtonExisting";
            // 
            // mRadioButtonNewDisk
            // 
            resources.ApplyResources(this.mRadioButtonNewDisk, "mRadioButtonNewDisk");
            this.mRadioButtonNewDisk.Name = "mRadioButtonNewDisk";
            // 
            // staticSelectDiskType
            // 
            resources.ApplyResources(this.staticSelectDiskType, "staticSelectDiskType");
            this.staticSelectDiskType.Name = "staticSelectDiskType";
            // 
            // HDSelectDiskTypePage
            // 
            this.Controls.Add(this.staticSelectDiskType);
            this.Controls.Add(this.staticGroupBoxDisk);
            this.Controls.Add(this.staticLabelPageTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "HDSelectDiskTypePage";
            this.staticGroupBoxDisk.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Always succeeds, because the only gate this page applies is the Next button state set in
        /// EnableNextPageButton.
        /// </summary>
        public override PageValidationResult ValidateData() {
            return PageValidationResult.Success;
        }

        public override void OnBack() {
            base.OnBack();
        }

        public override void OnDevalidate() {
            base.OnDevalidate ();
        }

        public override void OnActivate() {
            // The Next state is worked out from the builder's current option before the base
            // activation runs.
            EnableNextPageButton();
            base.OnActivate ();
        }

        private void EnableNextPageButton() {
            // With the "no disk" choice allowed, every option including None may continue;
            // otherwise None keeps Next disabled.
            if (ShowNoDiskOption) {
                EnableNextPageButton(true);
                return;
            }
            // With no DiskBuilder the button is left as it was. For example, with ShowNoDiskOption
            // false, an option of None disables Next and CreateDisk enables it.
            if (DiskBuilder != null)
                EnableNextPageButton(VirtualDiskBuilder.CreateDiskOptions.None != DiskBuilder.CreateDiskOption);
        }

        public override void AddSummaryItems(System.Windows.Forms.ListView list) {
            // Even if the assert lets a null list through, the check below skips the summary
            // rather than passing null to the writer.
            VpxDebug.Assert(null != list);
            if (null != list) {
                ListViewSummaryWriter writer = new ListViewSummaryWriter(list);
                VirtualDiskSummaryBuilder summBuilder = new VirtualDiskSummaryBuilder();

                // Both the device builder and the writer are attached before BuildDeviceSummary,
                // which writes its rows into the list through the ListViewSummaryWriter.
                summBuilder.AttachDeviceBuilder(GetDeviceBuilder());
                summBuilder.AttachSummaryWriter(writer);
                summBuilder.BuildDeviceSummary();
            }
        }

        /// <summary>
        /// Re-evaluated whenever the backing option changes, so Next follows the bound radios
        /// without waiting for reactivation.
        /// </summary>
        private void OnBackingOptionChanged(object sender, EventArgs e) {
            EnableNextPageButton();
        }
    }
}
