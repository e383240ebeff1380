/*
 * Shows a fixed, centered dialog with a message, an options text box and OK and Cancel buttons;
 * after ShowDialog, the caller reads the answer and the typed options through Options.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.VM
{
   /// <summary>
   /// Confirms installing or upgrading the guest tools of several VMs at once, with the advanced
   /// options handed to each automatic upgrade (as in FormUpgradeTools).
   /// </summary>
   public class FormMultiInstallUpgradeTools : System.Windows.Forms.Form
   {
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Label mMessageLabel;
      private System.Windows.Forms.Label mOptionsLabel;
      private System.Windows.Forms.TextBox mOptionsTxtBox;
      private System.Windows.Forms.Button mOkButton;
      private System.Windows.Forms.Button mCancelButton;

      public FormMultiInstallUpgradeTools()
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      /// <summary>
      /// The advanced options of the automatic upgrade, as typed.
      /// </summary>
      public string Options
      {
         // Returns the raw text, untrimmed and possibly empty.
         get { return mOptionsTxtBox.Text; }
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
      /// OK and Cancel close the form through their DialogResult values, and Enter and Esc press
      /// them.
      /// </summary>
      private void InitializeComponent()
      {
         this.mMessageLabel = new System.Windows.Forms.Label();
         this.mOptionsLabel = new System.Windows.Forms.Label();
         this.mOptionsTxtBox = new System.Windows.Forms.TextBox();
         this.mOkButton = new System.Windows.Forms.Button();
         this.mCancelButton = new System.Windows.Forms.Button();
         this.SuspendLayout();
         //
         // mMessageLabel
         //
         this.mMessageLabel.Location = new System.Drawing.Point(12, 12);
         this.mMessageLabel.Size = new System.Drawing.Size(360, 60);
         this.mMessageLabel.Name = "mMessageLabel";
         this.mMessageLabel.Text = Resource.GetString("Vm.MultiInstallUpgradeTools.Message");
         //
         // mOptionsLabel
         //
         this.mOptionsLabel.Location = new System.Drawing.Point(12, 80);
         this.mOptionsLabel.Size = new System.Drawing.Size(360, 16);
         this.mOptionsLabel.Name = "mOptionsLabel";
         this.mOptionsLabel.Text = Resource.GetString("Vm.MultiInstallUpgradeTools.Options");
         //
         // mOptionsTxtBox
         //
         this.mOptionsTxtBox.Location = new System.Drawing.Point(12, 98);
         this.mOptionsTxtBox.Size = new System.Drawing.Size(360, 20);
         this.mOptionsTxtBox.Name = "mOptionsTxtBox";
         //
         // mOkButton
         //
         this.mOkButton.Location = new System.Drawing.Point(216, 130);
         this.mOkButton.Size = new System.Drawing.Size(75, 23);
         this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mOkButton.Name = "mOkButton";
         this.mOkButton.Text = Resource.GetString("Common.OK");
         //
         // mCancelButton
         //
         this.mCancelButton.Location = new System.Drawing.Point(297, 130);
         this.mCancelButton.Size = new System.Drawing.Size(75, 23);
         this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCancelButton.Name = "mCancelButton";
         this.mCancelButton.Text = Resource.GetString("Common.Cancel");
         //
         // FormMultiInstallUpgradeTools
         //
         this.AcceptButton = this.mOkButton;
         this.CancelButton = this.mCancelButton;
         this.ClientSize = new System.Drawing.Size(384, 165);
         this.Controls.Add(this.mMessageLabel);
         this.Controls.Add(this.mOptionsLabel);
         this.Controls.Add(this.mOptionsTxtBox);
         this.Controls.Add(this.mOkButton);
         this.Controls.Add(this.mCancelButton);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Name = "FormMultiInstallUpgradeTools";
         this.Text = Resource.GetString("Vm.MultiInstallUpgradeTools.Title");
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
