/*
 * Wizard pages for adding a CD/DVD drive: a shared base page exposes the wizard's device builder
 * as a CD-ROM builder, and an advanced page lets the user pick a bus node for the drive. When the
 * advanced page loads, it refreshes the builder's node availability, binds the node control to the
 * builder and enables its CD-specific controls. Validation passes only when the builder reports a
 * selected virtual node, so the page cannot pass validation without one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;


namespace VpxClient.VMConfig.HWzInternals.CdRom {
    /// <summary>
    /// Base class for the CD/DVD-ROM wizard pages
    /// </summary>
    class CdRomBasePage : HWzBasePage {

        private System.ComponentModel.IContainer components;

        #region ·· Construction ··

        /// <summary>
        /// Designer Constructor
        /// </summary>
        public CdRomBasePage()
            : base() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Wizard Constructor
        /// </summary>
        public CdRomBasePage(VpxClientCommon.WizardFramework.TocWizard myBoss)
            : base(myBoss) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        #region ·· Properties ··

        /// <summary>
        /// Fetches the builder again on each access and yields null when the wizard's builder is
        /// not a VirtualCdRomBuilder, so callers test it for null before use.
        /// </summary>
        protected VirtualCdRomBuilder CdRom {
            get {
                return GetDeviceBuilder() as VirtualCdRomBuilder;
            }
        }
        #endregion

        #region ·· Other Methods ··
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only the managed-dispose path releases the designer container; base.Dispose then
            // runs in either case so the parent page is cleaned up too.
            if(disposing) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ·· Windows Form Designer generated code ··


        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }


    class CdRomAdvancedPage : CdRomBasePage {
        #region ·· UI Components ··

        /// <summary>
        /// Node-picker control, created in InitializeComponent and handed the builder when the page
        /// loads.
        /// </summary>
        private VirtualDeviceNodesControl mVirtualDeviceNodes;
        /// <summary>
        /// Separate from the base class's field of the same name; each class disposes its own
        /// container in its own Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region ·· Construction ··
        /// <summary>
        /// Design-time constructor
        /// </summary>
        public CdRomAdvancedPage() : base() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            LoadStrings();
            // Help topic key for this page.
            mPageContextID = "IDH_ADDHW_DVDCD";
        }

        /// <summary>
        /// Constructor if the wizard exists
        /// </summary>
        public CdRomAdvancedPage(VpxClientCommon.WizardFramework.TocWizard myBoss) : base(myBoss) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            LoadStrings();
            mPageContextID = "IDH_ADDHW_DVDCD";
        }

        /// <summary>
        /// Fills the page's title, subtitle and table-of-contents text from localized resources and
        /// sets the summary option to an empty string.
        /// </summary>
        private void LoadStrings() {
            mTitle = Resource.GetString("HWz.CdRomAdvancedPage.SubTitle");
            mSubtitle = Resource.GetString("HWz.CdRomAdvancedPage.Title");
            mTocEntry = Resource.GetString("HWz.CdRomAdvancedPage.TocEntry");
            mSummaryOption = string.Empty;
        }
        #endregion

        #region ·· Events ··
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            if(null != CdRom) {

                // Runs before Attach so the control is bound only after the builder's node
                // availability has been refreshed.
                CdRom.CheckNodeAvailability();

                mVirtualDeviceNodes.Attach(CdRom);

                mVirtualDeviceNodes.EnableCdControls();
            }
        }
        #endregion

        #region ·· Other Methods ··

        /// <summary>
        /// Gives true only when a CD-ROM builder exists and reports a selected node; a missing
        /// builder or no selection both give false.
        /// </summary>
        bool ValidateVirtualNode() {
            bool result = false;

            if(null != CdRom) {

                object node = CdRom.SelectedVirtualNode;

                if(null != node) {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// CdRomAdvancedPage UI validation routine
        /// </summary>
        public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData() {

            // This method shows no message of its own; it only returns Failure when no node is
            // selected.
            if(!ValidateVirtualNode())
                return VpxClientCommon.WizardFramework.PageValidationResult.Failure;

            return VpxClientCommon.WizardFramework.PageValidationResult.Success;
        }
        #endregion

        #region ·· Windows Form Designer generated code ··

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CdRomAdvancedPage));
            this.mVirtualDeviceNodes = new VirtualDeviceNodesControl();
            this.SuspendLayout();
            // 
            // mVirtualDeviceNodes
            // 
            this.mVirtualDeviceNodes.AccessibleDescription = resources.GetString("mVirtualDeviceNodes.AccessibleDescription");
            this.mVirtualDeviceNodes.AccessibleName = resources.GetString("mVirtualDeviceNodes.AccessibleName");
            this.mVirtualDeviceNodes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mVirtualDeviceNodes.Anchor")));
            this.mVirtualDeviceNodes.AutoScroll = ((bool)(resources.GetObject("mVirtualDeviceNodes.AutoScroll")));
            this.mVirtualDeviceNodes.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mVirtualDeviceNodes.AutoScrollMargin")));
            this.mVirtualDeviceNodes.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mVirtualDeviceNodes.AutoScrollMinSize")));
            this.mVirtualDeviceNodes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mVirtualDeviceNodes.BackgroundImage")));
            this.mVirtualDeviceNodes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mVirtualDeviceNodes.Dock")));
            this.mVirtualDeviceNodes.Enabled = ((bool)(resources.GetObject("mVirtualDeviceNodes.Enabled")));
            this.mVirtualDeviceNodes.Font = ((System.Drawing.Font)(resources.GetObject("mVirtualDeviceNodes.Font")));
            this.mVirtualDeviceNodes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mVirtualDeviceNodes.ImeMode")));
            this.mVirtualDeviceNodes.Location = ((System.Drawing.Point)(resources.GetObject("mVirtualDeviceNodes.Location")));
            this.mVirtualDeviceNodes.Name = "mVirtualDeviceNodes";
            this.mVirtualDeviceNodes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mVirtualDeviceNodes.RightToLeft")));
            this.mVirtualDeviceNodes.Size = ((System.Drawing.Size)(resources.GetObject("mVirtualDeviceNodes.Size")));
            this.mVirtualDeviceNodes.TabIndex = ((int)(resources.GetObject("mVirtualDeviceNodes.TabIndex")));
            this.mVirtualDeviceNodes.Visible = ((bool)(resources.GetObject("mVirtualDeviceNodes.Visible")));
            // 
            // CdRomAdvancedPage
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.mVirtualDeviceNodes);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "CdRomAdvancedPage";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

        }
        #endregion
    }
}
