/*
 * Collects an ISO image path for the CD/DVD device builder and sets Next from it. The text box is
 * the only route into the builder: Browse fills it through the datastore browser, and its
 * TextChanged handler copies the text into IsoImageFile. The connect-at-power-on checkbox is bound
 * to the builder's switch when the page loads, and OnActivate checks the stored path again each
 * time the page is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using VpxClient.Common.ControlBinding;

namespace VpxClient.VMConfig.HWzInternals.CdRom {
   /// <summary>
   /// Page for an ISO image backing. The text box writes the path straight into the builder.
   /// </summary>
   internal class CdRomIsoImagePage
      : CdRomBasePage
   {

      Label staticLabelPageTitle;
      private System.Windows.Forms.GroupBox staticGroupBoxIsoImage;
      private System.Windows.Forms.Button mButtonBrowse;
      private System.Windows.Forms.TextBox mTextBoxIsoImage;
      private System.Windows.Forms.GroupBox staticGroupBoxDeviceStatus;
      private System.Windows.Forms.CheckBox mCheckBoxConnectAtPowerOn;
      private System.ComponentModel.IContainer components;

#region Constructor

      /// <summary>
      /// Builds the controls only; title, subtitle, TOC entry and help ID stay unset with this
      /// constructor.
      /// </summary>
      public CdRomIsoImagePage() {
         InitializeComponent();
      }

      public CdRomIsoImagePage(TocWizard myBoss) : base(myBoss) {
         InitializeComponent();

         LoadStrings();
         mPageContextID = "IDH_ADDHW_DVDCD";
      }

#endregion

      protected override void OnLoad(EventArgs e) {
         base.OnLoad(e);

         // Binding reads CdRom here, so the device builder must already be attached when the page
         // loads.
         GuiMediator.Bind(this.CdRom.ConnectAtPowerOnSwitch, mCheckBoxConnectAtPowerOn);

         // Browse is enabled only when the builder and its datastore browser exist and browsing is
         // permitted. The path can still be typed.
         mButtonBrowse.Enabled = GetBrowseDatastorePrivilege();
      }

      private void LoadStrings() {
         mTitle = Resource.GetString("HWz.CdRomIsoImagePage.Title");
         mSubtitle = Resource.GetString("HWz.CdRomIsoImagePage.SubTitle");
         mTocEntry = Resource.GetString("HWz.CdRomIsoImagePage.TocEntry");
      }

      public override PageValidationResult ValidateData() {
         return PageValidationResult.Success;
      }

      public override void OnBack() {
         base.OnBack();
      }

      public override void OnDevalidate() {
         base.OnDevalidate();
      }

      public override void OnActivate() {
         // The base runs first, so the Next state set below is the last one applied on activation.
         base.OnActivate();
         // Next needs a non-null, non-empty path.
         EnableNextPageButton(null != CdRom.IsoImageFile && 0 != CdRom.IsoImageFile.Length);
      }

      public override void AddSummaryItems(ListView list) { }

      protected override void Dispose( bool disposing ) {
         if( disposing ) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }
      #region more auto generated control code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CdRomIsoImagePage));
         this.staticLabelPageTitle = new System.Windows.Forms.Label();
         this.staticGroupBoxIsoImage = new System.Windows.Forms.GroupBox();
         this.mButtonBrowse = new System.Windows.Forms.Button();
         this.mTextBoxIsoImage = new System.Windows.Forms.TextBox();
         this.staticGroupBoxDeviceStatus = new System.Windows.Forms.GroupBox();
         this.mCheckBoxConnectAtPowerOn = new System.Windows.Forms.CheckBox();
         this.staticGroupBoxIsoImage.SuspendLayout();
         this.staticGroupBoxDeviceStatus.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticLabelPageTitle
         // 
         resources.ApplyResources(this.staticLabelPageTitle, "staticLabelPageTitle");
         this.staticLabelPageTitle.Name = "staticLabelPageTitle";
         // 
         // staticGroupBoxIsoImage
         // 
         this.staticGroupBoxIsoImage.Controls.Add(this.mButtonBrowse);
         this.staticGroupBoxIsoImage.Controls.Add(this.mTextBoxIsoImage);
         resources.ApplyResources(this.staticGroupBoxIsoImage, "staticGroupBoxIsoImage");
         this.staticGroupBoxIsoImage.Name = "staticGroupBoxIsoImage";
         this.staticGroupBoxIsoImage.TabStop = false;
         // 
         // mButtonBrowse
         // 
         resources.ApplyResources(this.mButtonBrowse, "mButtonBrowse");
         this.mButtonBrowse.Name = "mButtonBrowse";
         this.mButtonBrowse.Click += new System.EventHandler(this.mButtonBrowse_Click);
         // 
         // mTextBoxIsoImage
         // 
         resources.ApplyResources(this.mTextBoxIsoImage, "mTextBoxIsoImage");
         this.mTextBoxIsoImage.Name = "mTextBoxIsoImage";
         this.mTextBoxIsoImage.TextChanged += new System.EventHandler(this.mTextBoxIsoImage_TextChanged);
         // 
         // staticGroupBoxDeviceStatus
         // 
         this.staticGroupBoxDeviceStatus.Controls.Add(this.mCheckBoxConnectAtPowerOn);
         resources.ApplyResources(this.staticGroupBoxDeviceStatus, "staticGroupBoxDeviceStatus");
         this.staticGroupBoxDeviceStatus.Name = "staticGroupBoxDeviceStatus";
         this.staticGroupBoxDeviceStatus.TabStop = false;
         // 
         // mCheckBoxConnectAtPowerOn
         // 
         resources.ApplyResources(this.mCheckBoxConnectAtPowerOn, "mCheckBoxConnectAtPowerOn");
         this.mCheckBoxConnectAtPowerOn.Name = "mCheckBoxConnectAtPowerOn";
         // 
         // CdRomIsoImagePage
         // 
         this.Controls.Add(this.staticGroupBoxDeviceStatus);
         this.Controls.Add(this.staticGroupBoxIsoImage);
         this.Controls.Add(this.staticLabelPageTitle);
         resources.ApplyResources(this, "$this");
         this.Name = "CdRomIsoImagePage";
         this.staticGroupBoxIsoImage.ResumeLayout(false);
         this.staticGroupBoxIsoImage.PerformLayout();
         this.staticGroupBoxDeviceStatus.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      #region Iso Image Browsing UI
      /// <summary>
      /// Each null test guards the next access. For example, with a builder but no
      /// DatastoreBrowserUI the result is false and BrowsePrivilege is never read.
      /// </summary>
      private bool GetBrowseDatastorePrivilege() {
         return ((null != GetDeviceBuilder()) && (null != GetDeviceBuilder().DatastoreBrowserUI))
             && (GetDeviceBuilder().DatastoreBrowserUI.BrowsePrivilege);
      }

      private void mButtonBrowse_Click(object sender, System.EventArgs e) {
         // Only null checks are made here; the browse privilege takes effect through the button's
         // Enabled state set in OnLoad.
         if((null != GetDeviceBuilder()) && (null != GetDeviceBuilder().DatastoreBrowserUI)) {
            string isoPath = string.Empty;
            // The current text is passed as the starting point. If browsing does not succeed, the
            // text box is left unchanged.
            bool browseSuccess = GetDeviceBuilder().DatastoreBrowserUI.BrowseForIsoImage(mTextBoxIsoImage.Text, out isoPath);
            if(browseSuccess) {
               // Setting Text raises TextChanged when the path differs, which writes it into the
               // builder and updates Next.
               mTextBoxIsoImage.Text = isoPath;
            }
         }
      }

      #endregion

      private void mTextBoxIsoImage_TextChanged(object sender, System.EventArgs e) {
         if(null != this.CdRom) {
            this.CdRom.IsoImageFile = mTextBoxIsoImage.Text;
            // Each text change updates the builder, so a path of spaces alone still enables Next.
            EnableNextPageButton(string.Empty != CdRom.IsoImageFile);
         }
      }
   }
}
