/*
 * A wizard page where the user chooses whether the CD/DVD device is backed by a file image or by a
 * physical drive. OnLoad tags each radio button with its backing option, binds both to
 * CdRom.BackingOptionSwitch through GuiMediator, and subscribes to CdRom.BackingOptionChanged. The
 * Next button is enabled only while the chosen option is not None, both on activation and on every
 * change. Title, subtitle and contents entry come from localized resources, and the summary is
 * written into a ListView by CdRomSummaryBuilder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VpxClient.Common.Localization; // Resource
using VpxClientCommon.WizardFramework;


namespace VpxClient.VMConfig.HWzInternals.CdRom {
   internal class CdRomConnectionPage : CdRomBasePage {
      private System.Windows.Forms.RadioButton mRadioButtonIsoImage;
      private System.Windows.Forms.RadioButton mRadioButtonPhysicalDrive;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label staticPageTitle;
      private System.Windows.Forms.Label staticLabelChoiceImage;
      private System.Windows.Forms.Label staticLabelChoiceDrive;
      private System.Windows.Forms.GroupBox staticGroupBoxChoice;

      public CdRomConnectionPage()  {
         InitializeComponent();
         LoadStrings();
         mPageContextID = "IDH_ADDHW_DVDCD";
      }

      /// <summary>
      /// Same setup as the parameterless constructor, but hands the owning wizard to the base page.
      /// </summary>
      public CdRomConnectionPage(TocWizard myBoss)  : base(myBoss) {
         InitializeComponent();
         LoadStrings();
         mPageContextID = "IDH_ADDHW_DVDCD";
      }


      protected override void OnLoad(EventArgs e) {
         base.OnLoad(e);

         // The tags are set before the Bind call, so the buttons already carry their option values
         // when they are handed to the mediator.
         mRadioButtonIsoImage.Tag    = VirtualCdRomBuilder.BackingOptions.FileImage;
         mRadioButtonPhysicalDrive.Tag = VirtualCdRomBuilder.BackingOptions.DiskDrive;

         GuiMediator.Bind( CdRom.BackingOptionSwitch,
                           new RadioButton[] {mRadioButtonIsoImage, mRadioButtonPhysicalDrive}
                         );
         CdRom.BackingOptionChanged += new EventHandler(OnBackingOptionChanged);              
      }


      private void LoadStrings() {
         mTitle =    Resource.GetString("HWz.CdRomConnectionPage.Title");
         mSubtitle = Resource.GetString("HWz.CdRomConnectionPage.SubTitle");
         mTocEntry = Resource.GetString("HWz.CdRomConnectionPage.TocEntry");
      }


      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing ) {
         if( disposing ) {
            if(components != null)
               components.Dispose();
         }
         base.Dispose( disposing );
      }


      #region Windows Form Designer generated code

      private void InitializeComponent() {
         System.Resources.ResourceManager resources = new
            System.Resources.ResourceManager(typeof(CdRomConnectionPage));
         this.staticPageTitle = new System.Windows.Forms.Label();
         this.staticGroupBoxChoice = new System.Windows.Forms.GroupBox();
         this.staticLabelChoiceImage = new System.Windows.Forms.Label();
         this.mRadioButtonIsoImage = new System.Windows.Forms.RadioButton();
         this.staticLabelChoiceDrive = new System.Windows.Forms.Label();
         this.mRadioButtonPhysicalDrive = new System.Windows.Forms.RadioButton();
         this.staticGroupBoxChoice.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticPageTitle
         // 
         this.staticPageTitle.AccessibleDescription = resources.GetString("staticPageTitle.AccessibleDescription");
         this.staticPageTitle.AccessibleName = resources.GetString("staticPageTitle.AccessibleName");
         this.staticPageTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticPageTitle.Anchor")));
         this.staticPageTitle.AutoSize = ((bool)(resources.GetObject("staticPageTitle.AutoSize")));
         this.staticPageTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticPageTitle.Dock")));
         this.staticPageTitle.Enabled = ((bool)(resources.GetObject("staticPageTitle.Enabled")));
         this.staticPageTitle.Font = ((System.Drawing.Font)(resources.GetObject("staticPageTitle.Font")));
         this.staticPageTitle.Image = ((System.Drawing.Image)(resources.GetObject("staticPageTitle.Image")));
         this.staticPageTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticPageTitle.ImageAlign")));
         this.staticPageTitle.ImageIndex = ((int)(resources.GetObject("staticPageTitle.ImageIndex")));
         this.staticPageTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticPageTitle.ImeMode")));
         this.staticPageTitle.Location = ((System.Drawing.Point)(resources.GetObject("staticPageTitle.Location")));
         this.staticPageTitle.Name = "staticPageTitle";
         this.staticPageTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticPageTitle.RightToLeft")));
         this.staticPageTitle.Size = ((System.Drawing.Size)(resources.GetObject("staticPageTitle.Size")));
         this.staticPageTitle.TabIndex = ((int)(resources.GetObject("staticPageTitle.TabIndex")));
         this.staticPageTitle.Text = resources.GetString("staticPageTitle.Text");
         this.staticPageTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticPageTitle.TextAlign")));
         this.staticPageTitle.Visible = ((bool)(resources.GetObject("staticPageTitle.Visible")));
         // 
         // staticGroupBoxChoice
         // 
         this.staticGroupBoxChoice.AccessibleDescription = resources.GetString("staticGroupBoxChoice.AccessibleDescription");
         this.staticGroupBoxChoice.AccessibleName = resources.GetString("staticGroupBoxChoice.AccessibleName");
         this.staticGroupBoxChoice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticGroupBoxChoice.Anchor")));
         this.staticGroupBoxChoice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("staticGroupBoxChoice.BackgroundImage")));
         this.staticGroupBoxChoice.Controls.Add(this.staticLabelChoiceImage);
         this.staticGroupBoxChoice.Controls.Add(this.mRadioButtonIsoImage);
         this.staticGroupBoxChoice.Controls.Add(this.staticLabelChoiceDrive);
         this.staticGroupBoxChoice.Controls.Add(this.mRadioButtonPhysicalDrive);
         this.staticGroupBoxChoice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticGroupBoxChoice.Dock")));
         this.staticGroupBoxChoice.Enabled = ((bool)(resources.GetObject("staticGroupBoxChoice.Enabled")));
         this.staticGroupBoxChoice.Font = ((System.Drawing.Font)(resources.GetObject("staticGroupBoxChoice.Font")));
         this.staticGroupBoxChoice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticGroupBoxChoice.ImeMode")));
         this.staticGroupBoxChoice.Location = ((System.Drawing.Point)(resources.GetObject("staticGroupBoxChoice.Location")));
         this.staticGroupBoxChoice.Name = "staticGroupBoxChoice";
         this.staticGroupBoxChoice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticGroupBoxChoice.RightToLeft")));
         this.staticGroupBoxChoice.Size = ((System.Drawing.Size)(resources.GetObject("staticGroupBoxChoice.Size")));
         this.staticGroupBoxChoice.TabIndex = ((int)(resources.GetObject("staticGroupBoxChoice.TabIndex")));
         this.staticGroupBoxChoice.TabStop = false;
         this.staticGroupBoxChoice.Text = resources.GetString("staticGroupBoxChoice.Text");
         this.staticGroupBoxChoice.Visible = ((bool)(resources.GetObject("staticGroupBoxChoice.Visible")));
         // 
         // staticLabelChoiceImage
         // 
         this.staticLabelChoiceImage.AccessibleDescription = resources.GetString("staticLabelChoiceImage.AccessibleDescription");
         this.staticLabelChoiceImage.AccessibleName = resources.GetString("staticLabelChoiceImage.AccessibleName");
         this.staticLabelChoiceImage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLabelChoiceImage.Anchor")));
         this.staticLabelChoiceImage.AutoSize = ((bool)(resources.GetObject("staticLabelChoiceImage.AutoSize")));
         this.staticLabelChoiceImage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLabelChoiceImage.Dock")));
         this.staticLabelChoiceImage.Enabled = ((bool)(resources.GetObject("staticLabelChoiceImage.Enabled")));
         this.staticLabelChoiceImage.Font = ((System.Drawing.Font)(resources.GetObject("staticLabelChoiceImage.Font")));
         this.staticLabelChoiceImage.Image = ((System.Drawing.Image)(resources.GetObject("staticLabelChoiceImage.Image")));
         this.staticLabelChoiceImage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelChoiceImage.ImageAlign")));
         this.staticLabelChoiceImage.ImageIndex = ((int)(resources.GetObject("staticLabelChoiceImage.ImageIndex")));
         this.staticLabelChoiceImage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLabelChoiceImage.ImeMode")));
         this.staticLabelChoiceImage.Location = ((System.Drawing.Point)(resources.GetObject("staticLabelChoiceImage.Location")));
         this.staticLabelChoiceImage.Name = "staticLabelChoiceImage";
         this.staticLabelChoiceImage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLabelChoiceImage.RightToLeft")));
         this.staticLabelChoiceImage.Size = ((System.Drawing.Size)(resources.GetObject("staticLabelChoiceImage.Size")));
         this.staticLabelChoiceImage.TabIndex = ((int)(resources.GetObject("staticLabelChoiceImage.TabIndex")));
         this.staticLabelChoiceImage.Text = resources.GetString("staticLabelChoiceImage.Text");
         this.staticLabelChoiceImage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelChoiceImage.TextAlign")));
         this.staticLabelChoiceImage.Visible = ((bool)(resources.GetObject("staticLabelChoiceImage.Visible")));
         // 
         // mRadioButtonIsoImage
         // 
         this.mRadioButtonIsoImage.AccessibleDescription = resources.GetString("mRadioButtonIsoImage.AccessibleDescription");
         this.mRadioButtonIsoImage.AccessibleName = resources.GetString("mRadioButtonIsoImage.AccessibleName");
         this.mRadioButtonIsoImage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRadioButtonIsoImage.Anchor")));
         this.mRadioButtonIsoImage.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mRadioButtonIsoImage.Appearance")));
         this.mRadioButtonIsoImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRadioButtonIsoImage.BackgroundImage")));
         this.mRadioButtonIsoImage.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonIsoImage.CheckAlign")));
         this.mRadioButtonIsoImage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRadioButtonIsoImage.Dock")));
         this.mRadioButtonIsoImage.Enabled = ((bool)(resources.GetObject("mRadioButtonIsoImage.Enabled")));
         this.mRadioButtonIsoImage.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mRadioButtonIsoImage.FlatStyle")));
         this.mRadioButtonIsoImage.Font = ((System.Drawing.Font)(resources.GetObject("mRadioButtonIsoImage.Font")));
         this.mRadioButtonIsoImage.Image = ((System.Drawing.Image)(resources.GetObject("mRadioButtonIsoImage.Image")));
         this.mRadioButtonIsoImage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonIsoImage.ImageAlign")));
         this.mRadioButtonIsoImage.ImageIndex = ((int)(resources.GetObject("mRadioButtonIsoImage.ImageIndex")));
         this.mRadioButtonIsoImage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRadioButtonIsoImage.ImeMode")));
         this.mRadioButtonIsoImage.Location = ((System.Drawing.Point)(resources.GetObject("mRadioButtonIsoImage.Location")));
         this.mRadioButtonIsoImage.Name = "mRadioButtonIsoImage";
         this.mRadioButtonIsoImage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRadioButtonIsoImage.RightToLeft")));
         this.mRadioButtonIsoImage.Size = ((System.Drawing.Size)(resources.GetObject("mRadioButtonIsoImage.Size")));
         this.mRadioButtonIsoImage.TabIndex = ((int)(resources.GetObject("mRadioButtonIsoImage.TabIndex")));
         this.mRadioButtonIsoImage.Text = resources.GetString("mRadioButtonIsoImage.Text");
         this.mRadioButtonIsoImage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonIsoImage.TextAlign")));
         this.mRadioButtonIsoImage.Visible = ((bool)(resources.GetObject("mRadioButtonIsoImage.Visible")));
         // 
         // staticLabelChoiceDrive
         // 
         this.staticLabelChoiceDrive.AccessibleDescription = resources.GetString("staticLabelChoiceDrive.AccessibleDescription");
         this.staticLabelChoiceDrive.AccessibleName = resources.GetString("staticLabelChoiceDrive.AccessibleName");
         this.staticLabelChoiceDrive.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLabelChoiceDrive.Anchor")));
         this.staticLabelChoiceDrive.AutoSize = ((bool)(resources.GetObject("staticLabelChoiceDrive.AutoSize")));
         this.staticLabelChoiceDrive.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLabelChoiceDrive.Dock")));
         this.staticLabelChoiceDrive.Enabled = ((bool)(resources.GetObject("staticLabelChoiceDrive.Enabled")));
         this.staticLabelChoiceDrive.Font = ((System.Drawing.Font)(resources.GetObject("staticLabelChoiceDrive.Font")));
         this.staticLabelChoiceDrive.Image = ((System.Drawing.Image)(resources.GetObject("staticLabelChoiceDrive.Image")));
         this.staticLabelChoiceDrive.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelChoiceDrive.ImageAlign")));
         this.staticLabelChoiceDrive.ImageIndex = ((int)(resources.GetObject("staticLabelChoiceDrive.ImageIndex")));
         this.staticLabelChoiceDrive.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLabelChoiceDrive.ImeMode")));
         this.staticLabelChoiceDrive.Location = ((System.Drawing.Point)(resources.GetObject("staticLabelChoiceDrive.Location")));
         this.staticLabelChoiceDrive.Name = "staticLabelChoiceDrive";
         this.staticLabelChoiceDrive.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLabelChoiceDrive.RightToLeft")));
         this.staticLabelChoiceDrive.Size = ((System.Drawing.Size)(resources.GetObject("staticLabelChoiceDrive.Size")));
         this.staticLabelChoiceDrive.TabIndex = ((int)(resources.GetObject("staticLabelChoiceDrive.TabIndex")));
         this.staticLabelChoiceDrive.Text = resources.GetString("staticLabelChoiceDrive.Text");
         this.staticLabelChoiceDrive.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelChoiceDrive.TextAlign")));
         this.staticLabelChoiceDrive.Visible = ((bool)(resources.GetObject("staticLabelChoiceDrive.Visible")));
         // 
         // mRadioButtonPhysicalDrive
         // 
         this.mRadioButtonPhysicalDrive.AccessibleDescription = resources.GetString("mRadioButtonPhysicalDrive.AccessibleDescription");
         this.mRadioButtonPhysicalDrive.AccessibleName = resources.GetString("mRadioButtonPhysicalDrive.AccessibleName");
         this.mRadioButtonPhysicalDrive.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRadioButtonPhysicalDrive.Anchor")));
         this.mRadioButtonPhysicalDrive.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mRadioButtonPhysicalDrive.Appearance")));
         this.mRadioButtonPhysicalDrive.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRadioButtonPhysicalDrive.BackgroundImage")));
         this.mRadioButtonPhysicalDrive.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonPhysicalDrive.CheckAlign")));
         this.mRadioButtonPhysicalDrive.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRadioButtonPhysicalDrive.Dock")));
         this.mRadioButtonPhysicalDrive.Enabled = ((bool)(resources.GetObject("mRadioButtonPhysicalDrive.Enabled")));
         this.mRadioButtonPhysicalDrive.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mRadioButtonPhysicalDrive.FlatStyle")));
         this.mRadioButtonPhysicalDrive.Font = ((System.Drawing.Font)(resources.GetObject("mRadioButtonPhysicalDrive.Font")));
         this.mRadioButtonPhysicalDrive.Image = ((System.Drawing.Image)(resources.GetObject("mRadioButtonPhysicalDrive.Image")));
         this.mRadioButtonPhysicalDrive.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonPhysicalDrive.ImageAlign")));
         this.mRadioButtonPhysicalDrive.ImageIndex = ((int)(resources.GetObject("mRadioButtonPhysicalDrive.ImageIndex")));
         this.mRadioButtonPhysicalDrive.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRadioButtonPhysicalDrive.ImeMode")));
         this.mRadioButtonPhysicalDrive.Location = ((System.Drawing.Point)(resources.GetObject("mRadioButtonPhysicalDrive.Location")));
         this.mRadioButtonPhysicalDrive.Name = "mRadioButtonPhysicalDrive";
         this.mRadioButtonPhysicalDrive.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRadioButtonPhysicalDrive.RightToLeft")));
         this.mRadioButtonPhysicalDrive.Size = ((System.Drawing.Size)(resources.GetObject("mRadioButtonPhysicalDrive.Size")));
         this.mRadioButtonPhysicalDrive.TabIndex = ((int)(resources.GetObject("mRadioButtonPhysicalDrive.TabIndex")));
         this.mRadioButtonPhysicalDrive.Text = resources.GetString("mRadioButtonPhysicalDrive.Text");
         this.mRadioButtonPhysicalDrive.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonPhysicalDrive.TextAlign")));
         this.mRadioButtonPhysicalDrive.Visible = ((bool)(resources.GetObject("mRadioButtonPhysicalDrive.Visible")));
         // 
         // CdRomConnectionPage
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.staticGroupBoxChoice);
         this.Controls.Add(this.staticPageTitle);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "CdRomConnectionPage";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.staticGroupBoxChoice.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion


      /// <summary>
      /// Always succeeds. A None choice is blocked instead by keeping the Next button disabled.
      /// </summary>
      public override PageValidationResult ValidateData() {
         return PageValidationResult.Success;
      }


      public override void OnBack() {
         base.OnBack ();
      }


      public override void OnDevalidate() {
         base.OnDevalidate ();
      }


      public override void OnActivate() {
         // Checked here as well as in OnBackingOptionChanged, so returning to the page shows the
         // button state for the current choice.
         EnableNextPageButton ( CdRom.BackingOption != VirtualCdRomBuilder.BackingOptions.None );
         base.OnActivate();
      }


      /// <summary>
      /// The builder reads the CdRom device and emits its summary rows into the given list.
      /// </summary>
      public override void AddSummaryItems(ListView list) {
         CdRomSummaryBuilder b = new CdRomSummaryBuilder();
         b.AttachDeviceBuilder ( CdRom );
         b.AttachSummaryWriter ( new ListViewSummaryWriter(list) );
         b.BuildDeviceSummary ();
      }


      private void OnBackingOptionChanged(object sender, EventArgs e) {
         EnableNextPageButton ( CdRom.BackingOption != VirtualCdRomBuilder.BackingOptions.None );
      }


      
   }
}
