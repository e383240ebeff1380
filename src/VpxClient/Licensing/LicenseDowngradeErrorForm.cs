/*
 * A dialog that reports problems found during a license downgrade. The constructor picks the icon,
 * title, header and footer from localized resources according to the error type. The caller fills
 * the read-only error box through MsgText. The OK button is both the accept and cancel button, so
 * Enter and Escape both close the form through it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Util;
using Localization = VpxClient.Common.Localization;

namespace VpxClient.Licensing
{
    public class LicenseDowngradeErrorForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Label mLabelHeader;
        private PictureBox mWarningImage;
        private TextBox mTextBoxErrors;
        private Button mBtnOK;
        private Label mLabelFooter;
        private LinkLabelEx mLink;

        /// <summary>
        /// The default case leaves the designer's resource text, image and link visibility
        /// unchanged.
        /// </summary>
        public LicenseDowngradeErrorForm( LicenseDowngradePanel.LicenseDowngradeErrorType licenseDowngradeError)
        {
            InitializeComponent();
            // This runs after InitializeComponent, so it works on controls that already exist.
            DialogsDisplayParams.SetDialogDisplayParams(this);
            switch (licenseDowngradeError)
            {
                case LicenseDowngradePanel.LicenseDowngradeErrorType.UnavailableFeatures:                    
                    // ToBitmap turns the system icon into an image the PictureBox can show.
                    mWarningImage.Image   = SystemIcons.Warning.ToBitmap();
                    this.Text             = Localization.Resource.GetString("Licensing.LicenseDowngrade.Warning");
                    // The link is hidden in all three listed cases. It can stay visible only
                    // through the default case.
                    mLink.Visible = false;
                    mLabelHeader.Text     = Localization.Resource.GetString("Licensing.LicenseDowngrade.WarningHeader");
                    mLabelFooter.Text     = Localization.Resource.GetString("Licensing.LicenseDowngrade.WarningFooter");
                    break;
                case LicenseDowngradePanel.LicenseDowngradeErrorType.FeaturesInUse:
                    mWarningImage.Image   = SystemIcons.Error.ToBitmap();
                    this.Text             = Localization.Resource.GetString("Licensing.LicenseDowngrade.Error");
                    mLink.Visible = false;
                    mLabelHeader.Text     = Localization.Resource.GetString("Licensing.LicenseDowngrade.ErrorHeader");
                    mLabelFooter.Text     = Localization.Resource.GetString("Licensing.LicenseDowngrade.ErrorFooter");
                    break;
                case LicenseDowngradePanel.LicenseDowngradeErrorType.UnknownDLFVersion:
                    mWarningImage.Image   = SystemIcons.Warning.ToBitmap();
                    this.Text             = Localization.Resource.GetString("Licensing.LicenseDowngrade.Warning");
                    mLink.Visible = false;
                    mLabelHeader.Text     = Localization.Resource.GetString("Licensing.LicenseDowngrade.UnknownDLFHeader");
                    mLabelFooter.Text     = Localization.Resource.GetString("Licensing.LicenseDowngrade.UnknownDLFFooter");
                    break;
                default:
                    break;
            }
            // Matching the form's background lets the borderless, read-only text box look like
            // plain text.
            mTextBoxErrors.BackColor = this.BackColor;
        }

        /// <summary>
        /// Set this after construction and before showing the form. It reads and writes the error
        /// text box directly.
        /// </summary>
        public String MsgText
        {
            get
            {
                return mTextBoxErrors.Text;
            }
            set
            {
                mTextBoxErrors.Text = value;
            }
        }

      
        /// <summary>
        /// The button's designer-set Cancel result is applied before this handler runs, and this
        /// handler replaces it with OK.
        /// </summary>
        private void mBtnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        private void mLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose(true). Base disposal
        /// always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Size, position and text come from the form's resource file through ApplyResources.
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so that layout runs
        /// once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseDowngradeErrorForm));
            this.mLabelHeader = new Label();
            this.mWarningImage = new PictureBox();
            this.mTextBoxErrors = new TextBox();
            this.mBtnOK = new Button();
            this.mLabelFooter = new Label();
            this.mLink = new LinkLabelEx();
            ((System.ComponentModel.ISupportInitialize)(this.mWarningImage)).BeginInit();
            this.SuspendLayout();
            // 
            // mLabelHeader
            // 
            resources.ApplyResources(this.mLabelHeader, "mLabelHeader");
            this.mLabelHeader.Name = "mLabelHeader";
            // 
            // mWarningImage
            // 
            resources.ApplyResources(this.mWarningImage, "mWarningImage");
            this.mWarningImage.Name = "mWarningImage";
            this.mWarningImage.TabStop = false;
            // 
            // mTextBoxErrors
            // 
            resources.ApplyResources(this.mTextBoxErrors, "mTextBoxErrors");
            this.mTextBoxErrors.BorderStyle = BorderStyle.None;
            this.mTextBoxErrors.Name = "mTextBoxErrors";
            this.mTextBoxErrors.ReadOnly = true;
            // 
            // mBtnOK
            // 
            resources.ApplyResources(this.mBtnOK, "mBtnOK");
            this.mBtnOK.DialogResult = DialogResult.Cancel;
            this.mBtnOK.Name = "mBtnOK";
            this.mBtnOK.UseVisualStyleBackColor = true;
            this.mBtnOK.Click += new EventHandler(this.mBtnOK_Click);
            // 
            // mLabelFooter
            // 
            resources.ApplyResources(this.mLabelFooter, "mLabelFooter");
            this.mLabelFooter.Name = "mLabelFooter";
            // 
            // mLink
            // 
            resources.ApplyResources(this.mLink, "mLink");
            this.mLink.Name = "mLink";
            this.mLink.TabStop = true;
            this.mLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.mLink_LinkClicked);
            // 
            // LicenseDowngradeErrorForm
            // 
            this.AcceptButton = this.mBtnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.mBtnOK;
            this.Controls.Add(this.mLink);
            this.Controls.Add(this.mLabelFooter);
            this.Controls.Add(this.mBtnOK);
            this.Controls.Add(this.mTextBoxErrors);
            this.Controls.Add(this.mWarningImage);
            this.Controls.Add(this.mLabelHeader);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseDowngradeErrorForm";
            ((System.ComponentModel.ISupportInitialize)(this.mWarningImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
