/*
 * Collects the name and description for a new storage profile and keeps the wizard's Next button
 * enabled only while the trimmed name is non-empty. Validation only records the name as this
 * page's summary and always succeeds.
 */
using System;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.StoragePBM.CreateStorageProfileWizard
{
   /// <summary>
   /// First page of the create storage profile wizard: the profile's name and description. Next
   /// is enabled once the name holds more than blanks.
   /// </summary>
   public class StorageProfilePropertiesPage : TocWzPage
   {
      private GroupBox staticNameGroupBox;
      private TextBox mNameTextBox;
      private GroupBox staticDescriptionGroupBox;
      private TextBox mDescriptionTextBox;

      public StorageProfilePropertiesPage(TocWizard parent) : base(parent)
      {
         InitializeComponent();
         mTitle = Resource.GetString("StoragePBM.CreateStorageProfileWizard.StorageProfilePropertiesPage.Title");
         mSubtitle = Resource.GetString("StoragePBM.CreateStorageProfileWizard.StorageProfilePropertiesPage.SubTitle");
         mTocEntry = Resource.GetString("StoragePBM.CreateStorageProfileWizard.StorageProfilePropertiesPage.TocEntry");
         mSummaryOption = Resource.GetString("StoragePBM.CreateStorageProfileWizard.StorageProfilePropertiesPage.NameSummary");
         Helper.SetMaxLength(mNameTextBox);
      }

      /// <summary>
      /// The name typed, without surrounding blanks.
      /// </summary>
      public string ProfileName
      {
         get { return mNameTextBox.Text.Trim(); }
      }

      public string ProfileDescription
      {
         get { return mDescriptionTextBox.Text.Trim(); }
      }

      public override void OnActivate()
      {
         // Checked here as well as on text change, so Next is correct when the page is shown again
         // with text already entered. A name of three spaces trims to length 0 and keeps Next
         // disabled.
         mWizard.NextEnabled = ProfileName.Length > 0;
         mNameTextBox.Focus();
      }

      public override PageValidationResult ValidateData()
      {
         mSummaryValue = ProfileName;
         return PageValidationResult.Success;
      }

      private void mNameTextBox_TextChanged(object sender, EventArgs e)
      {
         mWizard.NextEnabled = ProfileName.Length > 0;
      }

      /// <summary>
      /// The description group is added before the name group, so the Top-docked name group is laid
      /// out first and the Fill-docked description group takes the remaining space.
      /// </summary>
      private void InitializeComponent()
      {
         this.staticNameGroupBox = new GroupBox();
         this.mNameTextBox = new TextBox();
         this.staticDescriptionGroupBox = new GroupBox();
         this.mDescriptionTextBox = new TextBox();
         this.staticNameGroupBox.SuspendLayout();
         this.staticDescriptionGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticNameGroupBox
         // 
         this.staticNameGroupBox.Controls.Add(this.mNameTextBox);
         this.staticNameGroupBox.Dock = DockStyle.Top;
         this.staticNameGroupBox.Height = 50;
         this.staticNameGroupBox.Text = Resource.GetString("StoragePBM.CreateStorageProfileWizard.StorageProfilePropertiesPage.Name");
         // 
         // mNameTextBox
         // 
         this.mNameTextBox.Location = new System.Drawing.Point(8, 20);
         this.mNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         this.mNameTextBox.Width = 300;
         this.mNameTextBox.TextChanged += new EventHandler(mNameTextBox_TextChanged);
         // 
         // staticDescriptionGroupBox
         // 
         this.staticDescriptionGroupBox.Controls.Add(this.mDescriptionTextBox);
         this.staticDescriptionGroupBox.Dock = DockStyle.Fill;
         this.staticDescriptionGroupBox.Text = Resource.GetString("StoragePBM.CreateStorageProfileWizard.StorageProfilePropertiesPage.Description");
         // 
         // mDescriptionTextBox
         // 
         this.mDescriptionTextBox.Multiline = true;
         this.mDescriptionTextBox.Dock = DockStyle.Fill;
         // 
         // StorageProfilePropertiesPage
         // 
         this.Controls.Add(this.staticDescriptionGroupBox);
         this.Controls.Add(this.staticNameGroupBox);
         this.Name = "StorageProfilePropertiesPage";
         this.staticNameGroupBox.ResumeLayout(false);
         this.staticNameGroupBox.PerformLayout();
         this.staticDescriptionGroupBox.ResumeLayout(false);
         this.staticDescriptionGroupBox.PerformLayout();
         this.ResumeLayout(false);
      }
   }
}
