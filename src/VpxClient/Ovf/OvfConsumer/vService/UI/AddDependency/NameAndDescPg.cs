/*
 * Collects a new dependency's name, description and required flag for the AddDependencyWizard and
 * shows them back on the summary page. On activation the name box gets focus with its text
 * selected. ValidateData keeps the user here with an error dialog for a blank name; otherwise it
 * copies the trimmed name, the description and the checkbox state into the wizard, where DoFinish
 * reads them. The constructor subscribes to the wizard's SelectedProviderChanged event, and each
 * provider change rewrites the name box from the wizard's stored name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Common;

namespace VpxClient.Ovf.OvfConsumer.vService.UI.AddDependency {
   /// <summary>
   /// Page that collects the dependency name, description and the required flag.
   /// </summary>
   public class NameAndDescPg : TocWzPage {
      private readonly string mDependencyNameSummary;
      private readonly string mDependencyRequiredSummary;
      private readonly string mYesString;
      private readonly string mNoString;
      /// <summary>
      /// Set only by the constructor that takes the wizard; the designer constructor leaves it
      /// null, and every method that uses it would then fail.
      /// </summary>
      AddDependencyWizard mParentWizard;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Timer focusTimer;
      private System.Windows.Forms.Label staticNameLabel;
      private System.Windows.Forms.Label staticDescriptionLabel;
      private System.Windows.Forms.TextBox mDescriptionTextBox;
      private System.Windows.Forms.TextBox mNameTextBox;
      private System.Windows.Forms.CheckBox mRequiredCheckBox;
      private System.Windows.Forms.Label staticRequiredLabel;

      public NameAndDescPg() {
         // This call is required by the Windows Form Designer.
         InitializeComponent();
      }

      public NameAndDescPg(TocWizard parent) : base(parent) {

         // This call is required by the Windows Form Designer.
         InitializeComponent();

         // The cast gives null for a parent of any other wizard type, which the assert flags.
         mParentWizard = (parent as AddDependencyWizard);
         VpxDebug.Assert(mParentWizard != null);

         this.mGroupDepth = 0;
         this.mTitle = Resource.GetString(
            "ADW.NameAndDescPg.Title");
         this.mSubtitle = Resource.GetString(
            "ADW.NameAndDescPg.SubTitle");
         this.mTocEntry = Resource.GetString(
            "ADW.NameAndDescPg.TOCentry");

         mDependencyNameSummary = Resource.GetString(
            "ADW.NameAndDescPg.DependencyNameSummary");
         mDependencyRequiredSummary = Resource.GetString(
            "ADW.NameAndDescPg.DependencyRequiredSummary");
         mYesString = Resource.GetString("Common.Label.Yes");
         mNoString = Resource.GetString("Common.Label.No");

         // Limits the length of the name the user can type.
         Helper.SetMaxLength(mNameTextBox);

         // The page subscribes here and never unsubscribes, so the wizard holds a reference to it
         // for the wizard's lifetime.
         mParentWizard.SelectedProviderChanged += new EventHandler(OnSelectedProviderChanged);
      }

      /// <summary>
      /// A provider change resets the box to the name the wizard holds, dropping text typed since
      /// the last successful ValidateData.
      /// </summary>
      void OnSelectedProviderChanged(object sender, EventArgs e) {
         mNameTextBox.Text = mParentWizard.DependencyName;
      }

      public override void OnActivate() {
         mWizard.NextEnabled = CanEnableNext();
         mNameTextBox.Focus();
         // Selecting all the text lets typing replace the shown name, such as one restored after a
         // provider change, instead of appending to it.
         mNameTextBox.SelectAll();
      }

      /// <summary>
      /// A name made of only spaces counts as empty and keeps the user on this page.
      /// </summary>
      public override PageValidationResult ValidateData() {
         // Validate name
         if (mNameTextBox.Text.Trim() == string.Empty) {
            Dialogs.ShowError(
               Resource.GetString("ADW.NameAndDescPg.NameEmptyError"),
               Resource.GetString("Common.Util.Error"));
            mNameTextBox.Focus();

            return PageValidationResult.Failure;
         }

         {
            // pass back the collected info
            mParentWizard.DependencyName = mNameTextBox.Text.Trim();
            // Only the name is trimmed; the description is stored as typed, including line breaks,
            // since its box accepts Return.
            mParentWizard.DependencyDescription = mDescriptionTextBox.Text;
            mParentWizard.Required = mRequiredCheckBox.Checked;
         }

         return PageValidationResult.Success;
      }

      public override void AddSummaryItems(ListView list) {
         // Dependency Name
         ListViewItem lvItem = new ListViewItem(mDependencyNameSummary);
         // The summary reads the wizard's committed values, so text typed after the last
         // successful ValidateData does not show here.
         lvItem.SubItems.Add(mParentWizard.DependencyName);
         list.Items.Add(lvItem);

         // Dependency Required
         lvItem = new ListViewItem(mDependencyRequiredSummary);
         lvItem.SubItems.Add(mParentWizard.Required ? mYesString : mNoString);
         list.Items.Add(lvItem);
      }

      /// <summary>
      /// Next is always allowed; an empty name is caught in ValidateData with an error dialog
      /// instead.
      /// </summary>
      bool CanEnableNext() {
         return true;
      }

      private void mNameTextBox_TextChanged(object sender, EventArgs e) {
         // Recomputes Next on every keystroke, but CanEnableNext returns true, so typing never
         // disables Next.
         mWizard.NextEnabled = CanEnableNext();
      }

      protected override void Dispose(bool disposing) {
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources =
               new System.ComponentModel.ComponentResourceManager(typeof(NameAndDescPg));
         this.focusTimer = new System.Windows.Forms.Timer(this.components);
         this.staticNameLabel = new System.Windows.Forms.Label();
         this.staticDescriptionLabel = new System.Windows.Forms.Label();
         this.mDescriptionTextBox = new System.Windows.Forms.TextBox();
         this.mNameTextBox = new System.Windows.Forms.TextBox();
         this.mRequiredCheckBox = new System.Windows.Forms.CheckBox();
         this.staticRequiredLabel = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // focusTimer
         // 
         this.focusTimer.Interval = 10;
         // 
         // staticNameLabel
         // 
         resources.ApplyResources(this.staticNameLabel, "staticNameLabel");
         this.staticNameLabel.Name = "staticNameLabel";
         // 
         // staticDescriptionLabel
         // 
         resources.ApplyResources(this.staticDescriptionLabel, "staticDescriptionLabel");
         this.staticDescriptionLabel.Name = "staticDescriptionLabel";
         // 
         // mDescriptionTextBox
         // 
         this.mDescriptionTextBox.AcceptsReturn = true;
         resources.ApplyResources(this.mDescriptionTextBox, "mDescriptionTextBox");
         this.mDescriptionTextBox.BackColor = System.Drawing.SystemColors.Window;
         this.mDescriptionTextBox.Name = "mDescriptionTextBox";
         // 
         // mNameTextBox
         // 
         resources.ApplyResources(this.mNameTextBox, "mNameTextBox");
         this.mNameTextBox.Name = "mNameTextBox";
         this.mNameTextBox.TextChanged += new System.EventHandler(this.mNameTextBox_TextChanged);
         // 
         // mRequiredCheckBox
         // 
         resources.ApplyResources(this.mRequiredCheckBox, "mRequiredCheckBox");
         this.mRequiredCheckBox.AutoEllipsis = true;
         this.mRequiredCheckBox.Name = "mRequiredCheckBox";
         this.mRequiredCheckBox.UseVisualStyleBackColor = true;
         // 
         // staticRequiredLabel
         // 
         resources.ApplyResources(this.staticRequiredLabel, "staticRequiredLabel");
         this.staticRequiredLabel.Name = "staticRequiredLabel";
         // 
         // NameAndDescPg
         // 
         this.Controls.Add(this.staticRequiredLabel);
         this.Controls.Add(this.mRequiredCheckBox);
         this.Controls.Add(this.mNameTextBox);
         this.Controls.Add(this.mDescriptionTextBox);
         this.Controls.Add(this.staticDescriptionLabel);
         this.Controls.Add(this.staticNameLabel);
         resources.ApplyResources(this, "$this");
         this.Name = "NameAndDescPg";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
   }
}
