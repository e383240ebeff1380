/*
 * Lets the user choose whether the Add Virtual NIC wizard adds a new virtual NIC or migrates
 * existing ones, writing the choice straight into the owning wizard's Mode. The mode is recorded
 * when the page is built. On validation, if the current mode differs from the recorded one, the
 * wizard's accumulated new-NIC information is cleared. The recorded mode is then updated, so the
 * clearing happens once per change of choice.
 */
using System;
using System.Windows.Forms;

using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.DVS.AddVirtualNicWizard {
   public class CreationTypePage : VpxClientCommon.WizardFramework.TocWzPage {
      private AddVirtualNicWizard mParent;
      /// <summary>
      /// Mode seen at construction or at the last validation; ValidateData compares the wizard's
      /// current Mode against it to detect a changed choice.
      /// </summary>
      private AddVirtualNicWizard.WizardMode mOriginalMode;

      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.GroupBox mGroupBoxCreationMethod;
      private System.Windows.Forms.RadioButton mRadioMigrateVnics;
      private System.Windows.Forms.RadioButton mRadioAddNewVnic;
      private System.Windows.Forms.Label staticAddNewVnic;
      private System.Windows.Forms.Label label1;

      public CreationTypePage() {
         InitializeComponent();
      }

      public CreationTypePage(VpxClientCommon.WizardFramework.TocWizard owner)
         : base(owner) {
         InitializeComponent();
         // The owner must really be an AddVirtualNicWizard, or this cast throws
         // InvalidCastException; the parameterless constructor leaves mParent null.
         mParent = (AddVirtualNicWizard)owner;
         mOriginalMode = mParent.Mode;
         mTocEntry = Resource.GetString("AddVirtualNicWizard.CreationTypePage.TOCEntry");
         mTitle = Resource.GetString("AddVirtualNicWizard.CreationTypePage.Title");
         mSubtitle = Resource.GetString("AddVirtualNicWizard.CreationTypePage.Subtitle");
      }

      /// <summary>
      /// Wired only to the add-new radio button, but the two radio buttons share a group box, so
      /// selecting either one flips this button's Checked state and raises the event. It therefore
      /// reads the migrate button to decide which mode applies.
      /// </summary>
      private void mRadioAddNewVnic_CheckedChanged(object sender, EventArgs e) {
         if (mRadioMigrateVnics.Checked) {
            mParent.Mode = AddVirtualNicWizard.WizardMode.MigrateExistingVNics;
         } else {
            // mRadioAddNewVnic.Checked is true
            mParent.Mode = AddVirtualNicWizard.WizardMode.AddNewVNic;
         }
      }

      public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData() {
         // After the user choice is made, if it is different from original choice then we need to
         // discard whatever information the wizards has preavailable
         if (mOriginalMode != mParent.Mode) {
            mParent.ClearNewVNicAccumulatedInformation();
            // Updating the baseline means that leaving and revisiting the page without changing
            // the choice will not clear the data a second time.
            mOriginalMode = mParent.Mode;
         }
         return base.ValidateData();
      }

      public override void AddSummaryItems(ListView list) {
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreationTypePage));
         this.mGroupBoxCreationMethod = new System.Windows.Forms.GroupBox();
         this.label1 = new System.Windows.Forms.Label();
         this.staticAddNewVnic = new System.Windows.Forms.Label();
         this.mRadioMigrateVnics = new System.Windows.Forms.RadioButton();
         this.mRadioAddNewVnic = new System.Windows.Forms.RadioButton();
         this.mGroupBoxCreationMethod.SuspendLayout();
         this.SuspendLayout();
         // 
         // mGroupBoxCreationMethod
         // 
         this.mGroupBoxCreationMethod.Controls.Add(this.label1);
         this.mGroupBoxCreationMethod.Controls.Add(this.staticAddNewVnic);
         this.mGroupBoxCreationMethod.Controls.Add(this.mRadioMigrateVnics);
         this.mGroupBoxCreationMethod.Controls.Add(this.mRadioAddNewVnic);
         resources.ApplyResources(this.mGroupBoxCreationMethod, "mGroupBoxCreationMethod");
         this.mGroupBoxCreationMethod.Name = "mGroupBoxCreationMethod";
         this.mGroupBoxCreationMethod.TabStop = false;
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // staticAddNewVnic
         // 
         resources.ApplyResources(this.staticAddNewVnic, "staticAddNewVnic");
         this.staticAddNewVnic.Name = "staticAddNewVnic";
         // 
         // mRadioMigrateVnics
         // 
         resources.ApplyResources(this.mRadioMigrateVnics, "mRadioMigrateVnics");
         this.mRadioMigrateVnics.Name = "mRadioMigrateVnics";
         this.mRadioMigrateVnics.UseVisualStyleBackColor = true;
         // 
         // mRadioAddNewVnic
         // 
         resources.ApplyResources(this.mRadioAddNewVnic, "mRadioAddNewVnic");
         this.mRadioAddNewVnic.Checked = true;
         this.mRadioAddNewVnic.Name = "mRadioAddNewVnic";
         this.mRadioAddNewVnic.TabStop = true;
         this.mRadioAddNewVnic.UseVisualStyleBackColor = true;
         this.mRadioAddNewVnic.CheckedChanged += new System.EventHandler(this.mRadioAddNewVnic_CheckedChanged);
         // 
         // CreationTypePage
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mGroupBoxCreationMethod);
         this.Name = "CreationTypePage";
         this.mGroupBoxCreationMethod.ResumeLayout(false);
         this.mGroupBoxCreationMethod.PerformLayout();
         this.ResumeLayout(false);
      }
      #endregion
   }
}
