/*
 * Wizard page that edits the product ID and optional server license data in the Sysprep identity
 * of the customization spec. When LicenseFilePrintData is present, OnActivate copies the product
 * ID, the per-server or per-seat mode and the user count into the controls. When that object is
 * null, it hides the mode controls and clears the include box. ValidateData rejects per-server
 * mode with a blank connection count, then writes the product ID and either builds a new
 * LicenseFilePrintData or sets it to null. The include box toggles the visibility of the mode
 * controls, and the per-server radio button enables the count box.
 */
using System;
using System.Windows.Forms;

using Vim25Api = Vmomi;

using VmcCommon = VpxClientCommon;
using VmcCommonUtil = VpxClientCommon.Util;
using VmcWzFramework = VpxClientCommon.WizardFramework;

using VpxClient.Common.Util;
using VpxClient.Common.Localization;

namespace VpxClient.ImageCustomization
{
    /// <summary>
    /// This page lets the user select the product ID and licensing mode for
    /// their Windows guest OS. This information gets stored in the CustomizationSpec
    /// identity object.
    /// </summary>
    public class WzCustomizeProductLicense : VmcWzFramework.TocWzPage
    {
        #region Local variables
        private System.Windows.Forms.Label headerlabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mTxtProductId;
        private System.Windows.Forms.RadioButton mRadioPerServer;
        private System.Windows.Forms.RadioButton mRadioPerSeat;
        private System.Windows.Forms.Label mLabelServerLicenseMode;
        private System.Windows.Forms.Label mLabelMaxConnections;
        private System.Windows.Forms.CheckBox mIncludeServerLicense;
        /// <summary>
        /// Numeric box limited in InitializeComponent to the range 5 through 9999, with a default
        /// of 5; OnMaxConnectionsEntered handles its completion event.
        /// </summary>
        private EvteTo.CustomControls.NumericTextBox mTxtMaxConnections;

        System.ComponentModel.Container components = null;
        #endregion Local variables
 
        public WzCustomizeProductLicense(VmcWzFramework.TocWizard wizard) 
            : base(wizard)
        {
            InitializeComponent();

            this.mTitle = Resource.GetString("ImageCustomization.WzCustomizeProductLicense.Title");
            this.mSubtitle = Resource.GetString("ImageCustomization.WzCustomizeProductLicense.SubTitle");
            this.mTocEntry = mTitle;

            // An out-of-range count is therefore reported as soon as input finishes, not only when
            // ValidateData runs.
            mTxtMaxConnections.OnInputCompleted += OnMaxConnectionsEntered;

            mPageContextID = "IDH_GUEST_LICENSE";
        }

        private void OnMaxConnectionsEntered(System.Windows.Forms.Control inputCtrl, EvteTo.CustomControls.InputCorrectness validity)
        {
            // Reports a problem only when the input is not Correct, the control is visible and the
            // control is a NumericTextBox, so hidden license controls never raise the dialog.
            if (validity != EvteTo.CustomControls.InputCorrectness.Correct && inputCtrl.Visible && inputCtrl is EvteTo.CustomControls.NumericTextBox)
            {
                EvteTo.CustomControls.NumericTextBox textBox = (EvteTo.CustomControls.NumericTextBox)inputCtrl;
                // The message is formatted with the box's own limits, which with the designer
                // settings are 5 and 9999.
                string errText = string.Format(Resource.GetString("ImageCustomization.WzCustomizeProductLicense.InvalidMaxConnections"), textBox.Min, textBox.Max);

                VmcCommonUtil.Dialogs.ShowError(errText, this.mTitle);
                // Focus goes back to the offending box so the user corrects it before moving on.
                inputCtrl.Focus();
            }
        }

        // Override the OnActivate() and ValidateData methods in the
        //  base class so that we can know when our pages are acted upon

        public override void OnActivate()
        {
            this.mTxtProductId.Focus();

            // Read from the CustomizationSpec and set the UI state
            WzCustomize wizard = (WzCustomize)this.mWizard;
            GuestOSType osType = wizard.GuestOS;

            try
            {
                // Debug-only check that a Windows guest reaches this page, since the identity
                // below is cast to Sysprep.
                VpxDebug.Assert(osType != GuestOSType.Linux);

                Vim25Api.Vm.Customization.Sysprep identity = (Vim25Api.Vm.Customization.Sysprep)wizard.SpecData.Identity;
                this.mTxtProductId.Text = identity.UserData.ProductId;

                Vim25Api.Vm.Customization.LicenseFilePrintData licenseData = identity.LicenseFilePrintData;
                // No license data means server licensing is off, so the mode controls are hidden
                // and the include box is cleared.
                if (licenseData == null)
                {
                    this.mRadioPerSeat.Visible = false;
                    this.mRadioPerServer.Visible = false;
                    this.mTxtMaxConnections.Visible = false;
                    this.mLabelServerLicenseMode.Visible = false;
                    this.mLabelMaxConnections.Visible = false;

                    // If this changes the box's state, its CheckedChanged handler sets the same
                    // five visibilities again.
                    this.mIncludeServerLicense.Checked = false;
                }
                else
                {
                    this.mRadioPerSeat.Visible = true;
                    this.mRadioPerServer.Visible = true;
                    this.mTxtMaxConnections.Visible = true;
                    this.mLabelServerLicenseMode.Visible = true;
                    this.mLabelMaxConnections.Visible = true;

                    this.mIncludeServerLicense.Checked = true;
                    if (licenseData.AutoMode_ == Vim25Api.Vm.Customization.LicenseFilePrintData.AutoMode.perServer)
                    {
                        this.mRadioPerServer.Checked = true;
                        if (licenseData != null)
                        {
                            // AutoUsers is nullable; when it has no value, the count box keeps its
                            // current text.
                            if (licenseData.AutoUsers.HasValue)
                                this.mTxtMaxConnections.Text = licenseData.AutoUsers.ToString();
                        }
                    }
                    else
                    {
                        // Any mode other than perServer is shown as per seat.
                        this.mRadioPerSeat.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any read failure, such as a null UserData or an identity that is not Sysprep,
                // goes to ConsumeException and is then reported with the read error dialog.
                VpxClient.Common.Util.Helper.ConsumeException(ex);
                VmcCommonUtil.Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomize.ErrorReadingSpec"), mTitle);
            }
        }

        public override VmcWzFramework.PageValidationResult ValidateData()
        {
            // Only a blank count is rejected here; the numeric box's own check through
            // OnMaxConnectionsEntered handles the range.
            if (this.mRadioPerServer.Checked)
            {
                if (this.mTxtMaxConnections.Text.Trim() == "")
                {
                    VmcCommonUtil.Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomizeProductLicense.EnterMaxConn"), mTitle);
                    // Returning Failure before any write leaves this page's part of the spec
                    // unchanged.
                    return VmcWzFramework.PageValidationResult.Failure;
                }
            }

            // Write to the CustomizationSpec
            WzCustomize wizard = (WzCustomize)this.mWizard;

            Vim25Api.Vm.Customization.Sysprep identity = (Vim25Api.Vm.Customization.Sysprep)wizard.SpecData.Identity;
            // ProductId is written even when it is empty; an empty ID only drops the summary row.
            identity.UserData.ProductId = this.mTxtProductId.Text;

            if (this.mIncludeServerLicense.Checked == true)
            {
                // We're using server licensing.
                identity.LicenseFilePrintData = new Vim25Api.Vm.Customization.LicenseFilePrintData();
                // A new license object replaces any earlier one on each pass, so only the mode and
                // count chosen now are kept.
                if (this.mRadioPerServer.Checked == true)
                {
                    identity.LicenseFilePrintData.AutoMode_ = Vim25Api.Vm.Customization.LicenseFilePrintData.AutoMode.perServer;
                    // The text was checked above only for blankness before being parsed here; for
                    // example, "25" gives AutoUsers 25 in perServer mode.
                    identity.LicenseFilePrintData.AutoUsers = Convert.ToInt32(this.mTxtMaxConnections.Text);
                }
                else
                {
                    // Per-seat mode leaves AutoUsers unset on the new object.
                    identity.LicenseFilePrintData.AutoMode_ = Vim25Api.Vm.Customization.LicenseFilePrintData.AutoMode.perSeat;
                }
            }
            else
            {
                // Clearing the include box removes server licensing from the spec entirely.
                identity.LicenseFilePrintData = null;
            }
            return VmcWzFramework.PageValidationResult.Success;
        }

        public override void AddSummaryItems(ListView list)
        {
            ListViewItem item;
            if (this.mTxtProductId.Text.Length > 0)
            {
                item = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeProductLicense.Summary1"));
                item.SubItems.Add(this.mTxtProductId.Text);
                list.Items.Add(item);
            }

            if (this.mIncludeServerLicense.Checked)
            {
                item = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeProductLicense.Summary2"));
                // The mode row shows one of two localized labels, and a row with the connection
                // count follows only for per server.
                if (this.mRadioPerServer.Checked)
                    item.SubItems.Add(Resource.GetString("ImageCustomization.WzCustomizeProductLicense.Summary3"));
                else
                    item.SubItems.Add(Resource.GetString("ImageCustomization.WzCustomizeProductLicense.Summary4"));
                list.Items.Add(item);

                if (this.mRadioPerServer.Checked)
                {
                    item = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeProductLicense.Summary5"));
                    item.SubItems.Add(this.mTxtMaxConnections.Text);
                    list.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzCustomizeProductLicense));
            this.headerlabel = new System.Windows.Forms.Label();
            this.mTxtProductId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mLabelServerLicenseMode = new System.Windows.Forms.Label();
            this.mRadioPerSeat = new System.Windows.Forms.RadioButton();
            this.mRadioPerServer = new System.Windows.Forms.RadioButton();
            this.mLabelMaxConnections = new System.Windows.Forms.Label();
            this.mIncludeServerLicense = new System.Windows.Forms.CheckBox();
            this.mTxtMaxConnections = new EvteTo.CustomControls.NumericTextBox();
            this.SuspendLayout();
            // 
            // headerlabel
            // 
            resources.ApplyResources(this.headerlabel, "headerlabel");
            this.headerlabel.Name = "headerlabel";
            // 
            // mTxtProductId
            // 
            resources.ApplyResources(this.mTxtProductId, "mTxtProductId");
            this.mTxtProductId.Name = "mTxtProductId";
            this.mTxtProductId.Leave += new System.EventHandler(this.mTxtProductId_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mLabelServerLicenseMode
            // 
            resources.ApplyResources(this.mLabelServerLicenseMode, "mLabelServerLicenseMode");
            this.mLabelServerLicenseMode.Name = "mLabelServerLicenseMode";
            // 
            // mRadioPerSeat
            // 
            this.mRadioPerSeat.Checked = true;
            resources.ApplyResources(this.mRadioPerSeat, "mRadioPerSeat");
            this.mRadioPerSeat.Name = "mRadioPerSeat";
            this.mRadioPerSeat.TabStop = true;
            // 
            // mRadioPerServer
            // 
            resources.ApplyResources(this.mRadioPerServer, "mRadioPerServer");
            this.mRadioPerServer.Name = "mRadioPerServer";
            this.mRadioPerServer.CheckedChanged += new System.EventHandler(this.mRadioPerServer_CheckedChanged);
            // 
            // mLabelMaxConnections
            // 
            resources.ApplyResources(this.mLabelMaxConnections, "mLabelMaxConnections");
            this.mLabelMaxConnections.Name = "mLabelMaxConnections";
            // 
            // mIncludeServerLicense
            // 
            resources.ApplyResources(this.mIncludeServerLicense, "mIncludeServerLicense");
            this.mIncludeServerLicense.Name = "mIncludeServerLicense";
            this.mIncludeServerLicense.CheckedChanged += new System.EventHandler(this.mIncludeServerLicense_CheckedChanged);
            // 
            // mTxtMaxConnections
            // 
            this.mTxtMaxConnections.Default = 5;
            this.mTxtMaxConnections.DontShowDefaultIfBlankText = false;
            resources.ApplyResources(this.mTxtMaxConnections, "mTxtMaxConnections");
            this.mTxtMaxConnections.Max = 9999;
            this.mTxtMaxConnections.Min = 5;
            this.mTxtMaxConnections.Name = "mTxtMaxConnections";
            this.mTxtMaxConnections.Value = 5;
            // 
            // WzCustomizeProductLicense
            // 
            this.Controls.Add(this.mTxtMaxConnections);
            this.Controls.Add(this.mIncludeServerLicense);
            this.Controls.Add(this.mLabelMaxConnections);
            this.Controls.Add(this.mRadioPerSeat);
            this.Controls.Add(this.mRadioPerServer);
            this.Controls.Add(this.mLabelServerLicenseMode);
            this.Controls.Add(this.headerlabel);
            this.Controls.Add(this.mTxtProductId);
            this.Controls.Add(this.label1);
            resources.ApplyResources(this, "$this");
            this.Name = "WzCustomizeProductLicense";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        private void mRadioPerServer_CheckedChanged(object sender, EventArgs e)
        {
            // The count box can be edited only while per server is selected; under per seat it
            // keeps its text but is disabled.
            this.mTxtMaxConnections.Enabled = mRadioPerServer.Checked;
        }

        private void mIncludeServerLicense_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides all five license-mode controls together to match the include box.
            mRadioPerSeat.Visible = mIncludeServerLicense.Checked;
            mRadioPerServer.Visible = mIncludeServerLicense.Checked;
            mTxtMaxConnections.Visible = mIncludeServerLicense.Checked;
            mLabelServerLicenseMode.Visible = mIncludeServerLicense.Checked;
            mLabelMaxConnections.Visible = mIncludeServerLicense.Checked;
        }

        private void mTxtProductId_Leave(object sender, EventArgs e)
        {
            // Trimming on leave means the product ID that ValidateData writes and the summary
            // shows has no surrounding spaces.
            this.mTxtProductId.Text = this.mTxtProductId.Text.Trim();
        }
    }
}
