/*
 * A modal dialog whose OK button stays disabled until the name holds a non-blank character. After
 * OK the caller reads RecordingName trimmed and RecordingDescription as typed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.VM.Snapshot
{
   /// <summary>
   /// Asks for the name and description of a new recording of a VM.
   /// </summary>
   public class FormDescribeRecording : System.Windows.Forms.Form
   {
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Label mNameLabel;
      private System.Windows.Forms.TextBox mNameTextBox;
      private System.Windows.Forms.Label mDescriptionLabel;
      private System.Windows.Forms.TextBox mDescriptionTextBox;
      private System.Windows.Forms.Button mOkButton;
      private System.Windows.Forms.Button mCancelButton;

      public FormDescribeRecording()
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
         // OK starts disabled because the name box starts empty and TextChanged has not fired yet.
         mOkButton.Enabled = false;
      }

      public string RecordingName
      {
         // The name is trimmed, so "  run 1 " gives "run 1". The box caps input at 80 characters
         // before trimming.
         get { return mNameTextBox.Text.Trim(); }
      }

      public string RecordingDescription
      {
         // The description is multiline and untrimmed, so line breaks and surrounding blanks are
         // kept.
         get { return mDescriptionTextBox.Text; }
      }

      private void mNameTextBox_TextChanged(object sender, EventArgs e)
      {
         // A recording needs a name.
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
         this.mOkButton = new System.Windows.Forms.Button();
         this.mCancelButton = new System.Windows.Forms.Button();
         this.SuspendLayout();
         //
         // mNameLabel
         //
         this.mNameLabel.Location = new System.Drawing.Point(12, 12);
         this.mNameLabel.Size = new System.Drawing.Size(360, 16);
         this.mNameLabel.Name = "mNameLabel";
         this.mNameLabel.Text = Resource.GetString("Snapshot.FormDescribeRecording.Name");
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
         this.mDescriptionLabel.Text = Resource.GetString("Snapshot.FormDescribeRecording.Description");
         //
         // mDescriptionTextBox
         //
         this.mDescriptionTextBox.Location = new System.Drawing.Point(12, 76);
         this.mDescriptionTextBox.Size = new System.Drawing.Size(360, 80);
         this.mDescriptionTextBox.Multiline = true;
         this.mDescriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.mDescriptionTextBox.Name = "mDescriptionTextBox";
         //
         // mOkButton
         //
         this.mOkButton.Location = new System.Drawing.Point(216, 168);
         this.mOkButton.Size = new System.Drawing.Size(75, 23);
         this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mOkButton.Name = "mOkButton";
         this.mOkButton.Text = Resource.GetString("Common.OK");
         //
         // mCancelButton
         //
         this.mCancelButton.Location = new System.Drawing.Point(297, 168);
         this.mCancelButton.Size = new System.Drawing.Size(75, 23);
         this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCancelButton.Name = "mCancelButton";
         this.mCancelButton.Text = Resource.GetString("Common.Cancel");
         //
         // FormDescribeRecording
         //
         this.AcceptButton = this.mOkButton;
         this.CancelButton = this.mCancelButton;
         this.ClientSize = new System.Drawing.Size(384, 203);
         this.Controls.Add(this.mNameLabel);
         this.Controls.Add(this.mNameTextBox);
         this.Controls.Add(this.mDescriptionLabel);
         this.Controls.Add(this.mDescriptionTextBox);
         this.Controls.Add(this.mOkButton);
         this.Controls.Add(this.mCancelButton);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Name = "FormDescribeRecording";
         this.Text = Resource.GetString("Snapshot.FormDescribeRecording.Title");
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
