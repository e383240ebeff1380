/*
 * A modal confirmation dialog. The caller sets CurrentOwner before showing it and then reads
 * DialogResult, which the two buttons set to OK or Cancel. Enter and Escape give the same results
 * through AcceptButton and CancelButton. The form has a fixed size, no minimize or maximize box,
 * and is centred on its parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.VM
{
   /// <summary>
   /// Confirms handing a VM's files, now owned by another principal (shown as the current
   /// owner), to the host that runs the VM. OK goes on, Cancel stops.
   /// </summary>
   public class ResetFilePermissionsForm : System.Windows.Forms.Form
   {
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Label mMessageLabel;
      private System.Windows.Forms.Label mOwnerCaptionLabel;
      private System.Windows.Forms.Label mOwnerLabel;
      private System.Windows.Forms.Button mOkButton;
      private System.Windows.Forms.Button mCancelButton;

      public ResetFilePermissionsForm()
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      /// <summary>
      /// The principal that owns the VM's files now.
      /// </summary>
      public string CurrentOwner
      {
         // The label cuts a long name short with an ellipsis on screen, but it keeps the full
         // text, which this getter returns.
         get { return mOwnerLabel.Text; }
         set { mOwnerLabel.Text = value; }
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
         this.mMessageLabel = new System.Windows.Forms.Label();
         this.mOwnerCaptionLabel = new System.Windows.Forms.Label();
         this.mOwnerLabel = new System.Windows.Forms.Label();
         this.mOkButton = new System.Windows.Forms.Button();
         this.mCancelButton = new System.Windows.Forms.Button();
         this.SuspendLayout();
         //
         // mMessageLabel
         //
         this.mMessageLabel.Location = new System.Drawing.Point(12, 12);
         this.mMessageLabel.Size = new System.Drawing.Size(360, 48);
         this.mMessageLabel.Name = "mMessageLabel";
         this.mMessageLabel.Text = Resource.GetString("Vm.ResetFilePermissions.Message");
         //
         // mOwnerCaptionLabel
         //
         this.mOwnerCaptionLabel.Location = new System.Drawing.Point(12, 68);
         this.mOwnerCaptionLabel.Size = new System.Drawing.Size(110, 16);
         this.mOwnerCaptionLabel.Name = "mOwnerCaptionLabel";
         this.mOwnerCaptionLabel.Text = Resource.GetString("Vm.ResetFilePermissions.CurrentOwner");
         //
         // mOwnerLabel
         //
         this.mOwnerLabel.Location = new System.Drawing.Point(128, 68);
         this.mOwnerLabel.Size = new System.Drawing.Size(244, 16);
         this.mOwnerLabel.AutoEllipsis = true;
         this.mOwnerLabel.Name = "mOwnerLabel";
         //
         // mOkButton
         //
         this.mOkButton.Location = new System.Drawing.Point(216, 100);
         this.mOkButton.Size = new System.Drawing.Size(75, 23);
         this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mOkButton.Name = "mOkButton";
         this.mOkButton.Text = Resource.GetString("Common.OK");
         //
         // mCancelButton
         //
         this.mCancelButton.Location = new System.Drawing.Point(297, 100);
         this.mCancelButton.Size = new System.Drawing.Size(75, 23);
         this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCancelButton.Name = "mCancelButton";
         this.mCancelButton.Text = Resource.GetString("Common.Cancel");
         //
         // ResetFilePermissionsForm
         //
         this.AcceptButton = this.mOkButton;
         this.CancelButton = this.mCancelButton;
         this.ClientSize = new System.Drawing.Size(384, 135);
         this.Controls.Add(this.mMessageLabel);
         this.Controls.Add(this.mOwnerCaptionLabel);
         this.Controls.Add(this.mOwnerLabel);
         this.Controls.Add(this.mOkButton);
         this.Controls.Add(this.mCancelButton);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Name = "ResetFilePermissionsForm";
         this.Text = Resource.GetString("Vm.ResetFilePermissions.Title");
         this.ResumeLayout(false);
      }
   }
}
