/*
 * Collects the settings for a new snapshot in a modal dialog. The constructor enables and presets
 * the two check boxes from the caller's flags. The name box's TextChanged handler keeps OK
 * disabled until the name has a non-blank character. The caller reads the four properties after
 * the dialog closes, and the check box properties report true only for a box that is both enabled
 * and checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.VM.Snapshot
{
   /// <summary>
   /// Asks for the name and description of a new snapshot, and whether it takes the VM's memory
   /// and quiesces the guest file system. The memory choice is offered only when the caller says a
   /// memory snapshot is possible; quiescing only when the VM is powered on.
   /// </summary>
   public class FormTakeSnapshot : System.Windows.Forms.Form
   {
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Label mNameLabel;
      private System.Windows.Forms.TextBox mNameTextBox;
      private System.Windows.Forms.Label mDescriptionLabel;
      private System.Windows.Forms.TextBox mDescriptionTextBox;
      private System.Windows.Forms.CheckBox mMemoryCheckBox;
      private System.Windows.Forms.CheckBox mQuiesceCheckBox;
      private System.Windows.Forms.Button mOkButton;
      private System.Windows.Forms.Button mCancelButton;

      public FormTakeSnapshot(bool memorySnapshotPossible, bool powerOn)
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);

         mMemoryCheckBox.Enabled = memorySnapshotPossible;
         mMemoryCheckBox.Checked = memorySnapshotPossible;
         mQuiesceCheckBox.Enabled = powerOn;
         mQuiesceCheckBox.Checked = false;
         // The name box starts empty, so OK starts disabled; only mNameTextBox_TextChanged turns
         // it on.
         mOkButton.Enabled = false;
      }

      public string SnapshotName
      {
         // Trimmed the same way as the OK check, so "  Base " yields "Base"; the description is
         // returned as typed.
         get { return mNameTextBox.Text.Trim(); }
      }

      public string SnapshotDescription
      {
         get { return mDescriptionTextBox.Text; }
      }

      public bool MemorySnapshot
      {
         get { return mMemoryCheckBox.Enabled && mMemoryCheckBox.Checked; }
      }

      public bool Quiesce
      {
         get { return mQuiesceCheckBox.Enabled && mQuiesceCheckBox.Checked; }
      }

      /// <summary>
      /// Runs on every keystroke; a name of only spaces keeps OK disabled.
      /// </summary>
      private void mNameTextBox_TextChanged(object sender, EventArgs e)
      {
         // A snapshot needs a name.
         mOkButton.Enabled = mNameTextBox.Text.Trim().Length > 0;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.mNameLabel = new System.Windows.Forms.Label();
         this.mNameTextBox = new System.Windows.Forms.TextBox();
         this.mDescriptionLabel = new System.Windows.Forms.Label();
         this.mDescriptionTextBox = new System.Windows.Forms.TextBox();
         this.mMemoryCheckBox = new System.Windows.Forms.CheckBox();
         this.mQuiesceCheckBox = new System.Windows.Forms.CheckBox();
         this.mOkButton = new System.Windows.Forms.Button();
         this.mCancelButton = new System.Windows.Forms.Button();
         this.SuspendLayout();
         //
         // mNameLabel
         //
         this.mNameLabel.Location = new System.Drawing.Point(12, 12);
         this.mNameLabel.Size = new System.Drawing.Size(360, 16);
         this.mNameLabel.Name = "mNameLabel";
         this.mNameLabel.Text = Resource.GetString("Snapshot.FormTakeSnapshot.Name");
         //
         // mNameTextBox
         //
         this.mNameTextBox.Location = new System.Drawing.Point(12, 30);
         this.mNameTextBox.Size = new System.Drawing.Size(360, 20);
         this.mNameTextBox.MaxLength = 80;
         this.mNameTextBox.Name = "mNameTextBox";
         this.mNameTextBox.TextChanged += new System.EventHandler(this.mNameTextBox_TextChanged);
         //
         // mDescriptionLabel
         //
         this.mDescriptionLabel.Location = new System.Drawing.Point(12, 58);
         this.mDescriptionLabel.Size = new System.Drawing.Size(360, 16);
         this.mDescriptionLabel.Name = "mDescriptionLabel";
         this.mDescriptionLabel.Text = Resource.GetString("Snapshot.FormTakeSnapshot.Description");
         //
         // mDescriptionTextBox
         //
         this.mDescriptionTextBox.Location = new System.Drawing.Point(12, 76);
         this.mDescriptionTextBox.Size = new System.Drawing.Size(360, 80);
         this.mDescriptionTextBox.Multiline = true;
         this.mDescriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.mDescriptionTextBox.Name = "mDescriptionTextBox";
         //
         // mMemoryCheckBox
         //
         this.mMemoryCheckBox.Location = new System.Drawing.Point(12, 164);
         this.mMemoryCheckBox.Size = new System.Drawing.Size(360, 20);
         this.mMemoryCheckBox.Name = "mMemoryCheckBox";
         this.mMemoryCheckBox.Text = Resource.GetString("Snapshot.FormTakeSnapshot.Memory");
         //
         // mQuiesceCheckBox
         //
         this.mQuiesceCheckBox.Location = new System.Drawing.Point(12, 188);
         this.mQuiesceCheckBox.Size = new System.Drawing.Size(360, 20);
         this.mQuiesceCheckBox.Name = "mQuiesceCheckBox";
         this.mQuiesceCheckBox.Text = Resource.GetString("Snapshot.FormTakeSnapshot.Quiesce");
         //
         // mOkButton
         //
         this.mOkButton.Location = new System.Drawing.Point(216, 220);
         this.mOkButton.Size = new System.Drawing.Size(75, 23);
         this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mOkButton.Name = "mOkButton";
         this.mOkButton.Text = Resource.GetString("Common.OK");
         //
         // mCancelButton
         //
         this.mCancelButton.Location = new System.Drawing.Point(297, 220);
         this.mCancelButton.Size = new System.Drawing.Size(75, 23);
         this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCancelButton.Name = "mCancelButton";
         this.mCancelButton.Text = Resource.GetString("Common.Cancel");
         //
         // FormTakeSnapshot
         //
         this.AcceptButton = this.mOkButton;
         this.CancelButton = this.mCancelButton;
         this.ClientSize = new System.Drawing.Size(384, 255);
         this.Controls.Add(this.mNameLabel);
         this.Controls.Add(this.mNameTextBox);
         this.Controls.Add(this.mDescriptionLabel);
         this.Controls.Add(this.mDescriptionTextBox);
         this.Controls.Add(this.mMemoryCheckBox);
         this.Controls.Add(this.mQuiesceCheckBox);
         this.Controls.Add(this.mOkButton);
         this.Controls.Add(this.mCancelButton);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Name = "FormTakeSnapshot";
         this.Text = Resource.GetString("Snapshot.FormTakeSnapshot.Title");
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
