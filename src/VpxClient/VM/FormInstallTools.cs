/*
 * Shows a fixed, centered confirmation dialog with a message and OK and Cancel buttons; its texts
 * depend on whether tools are installed or upgraded, and the caller reads the answer from
 * ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.VM
{
   /// <summary>
   /// Confirms mounting the guest tools installer in a VM (install, or an interactive upgrade),
   /// which the user then runs inside the guest. OK goes on, Cancel stops.
   /// </summary>
   public class FormInstallTools : System.Windows.Forms.Form
   {
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Label mMessageLabel;
      private System.Windows.Forms.Button mOkButton;
      private System.Windows.Forms.Button mCancelButton;

      /// <param name="upgrade">The installer upgrades tools already in the guest (true) or
      /// installs them (false); it picks the dialog's texts.</param>
      public FormInstallTools(bool upgrade)
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
         // The prefix picks both strings; true reads "Vm.InstallTools.UpgradeTitle" and
         // "Vm.InstallTools.UpgradeMessage".
         string key = upgrade ? "Vm.InstallTools.Upgrade" : "Vm.InstallTools.Install";
         this.Text = Resource.GetString(key + "Title");
         mMessageLabel.Text = Resource.GetString(key + "Message");
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The buttons' DialogResult values close the form, and AcceptButton and CancelButton tie
      /// them to Enter and Esc.
      /// </summary>
      private void InitializeComponent()
      {
         this.mMessageLabel = new System.Windows.Forms.Label();
         this.mOkButton = new System.Windows.Forms.Button();
         this.mCancelButton = new System.Windows.Forms.Button();
         this.SuspendLayout();
         //
         // mMessageLabel
         //
         this.mMessageLabel.Location = new System.Drawing.Point(12, 12);
         this.mMessageLabel.Size = new System.Drawing.Size(360, 72);
         this.mMessageLabel.Name = "mMessageLabel";
         //
         // mOkButton
         //
         this.mOkButton.Location = new System.Drawing.Point(216, 96);
         this.mOkButton.Size = new System.Drawing.Size(75, 23);
         this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mOkButton.Name = "mOkButton";
         this.mOkButton.Text = Resource.GetString("Common.OK");
         //
         // mCancelButton
         //
         this.mCancelButton.Location = new System.Drawing.Point(297, 96);
         this.mCancelButton.Size = new System.Drawing.Size(75, 23);
         this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCancelButton.Name = "mCancelButton";
         this.mCancelButton.Text = Resource.GetString("Common.Cancel");
         //
         // FormInstallTools
         //
         this.AcceptButton = this.mOkButton;
         this.CancelButton = this.mCancelButton;
         this.ClientSize = new System.Drawing.Size(384, 131);
         this.Controls.Add(this.mMessageLabel);
         this.Controls.Add(this.mOkButton);
         this.Controls.Add(this.mCancelButton);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Name = "FormInstallTools";
         this.ResumeLayout(false);
      }
   }
}
