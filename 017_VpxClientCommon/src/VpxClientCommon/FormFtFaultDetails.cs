using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia.Utils;
using VpxClientCommon.Util;

namespace VpxClientCommon
{
   /// <summary>
   /// Shows why a fault tolerance operation failed: the fault's message, with a help button
   /// opening the given help topic.
   /// </summary>
   public class FormFtFaultDetails : System.Windows.Forms.Form
   {
      private static readonly StringResourceRepository sStrings =
         new StringResourceRepository("VpxClient.vpxClientStrings", typeof(FormFtFaultDetails).Assembly);

      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.TextBox mDetailsTextBox;
      private System.Windows.Forms.Button mHelpButton;
      private System.Windows.Forms.Button mCloseButton;
      private readonly string mHelpId;

      public FormFtFaultDetails(Vmomi.Fault.VmFaultToleranceIssue fault, string helpId)
      {
         InitializeComponent();
         mHelpId = helpId;
         mHelpButton.Visible = !string.IsNullOrEmpty(helpId);
         mDetailsTextBox.Text = fault == null ? string.Empty : fault.Message;
      }

      private void mHelpButton_Click(object sender, EventArgs e)
      {
         VmHelp.ShowHTMLHelp(mHelpId);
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
         this.mDetailsTextBox = new System.Windows.Forms.TextBox();
         this.mHelpButton = new System.Windows.Forms.Button();
         this.mCloseButton = new System.Windows.Forms.Button();
         this.SuspendLayout();
         //
         // mDetailsTextBox
         //
         this.mDetailsTextBox.Location = new System.Drawing.Point(12, 12);
         this.mDetailsTextBox.Size = new System.Drawing.Size(400, 160);
         this.mDetailsTextBox.Multiline = true;
         this.mDetailsTextBox.ReadOnly = true;
         this.mDetailsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.mDetailsTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         this.mDetailsTextBox.Name = "mDetailsTextBox";
         //
         // mHelpButton
         //
         this.mHelpButton.Location = new System.Drawing.Point(12, 182);
         this.mHelpButton.Size = new System.Drawing.Size(75, 23);
         this.mHelpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         this.mHelpButton.Name = "mHelpButton";
         this.mHelpButton.Text = sStrings.GetString("Common.Help");
         this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
         //
         // mCloseButton
         //
         this.mCloseButton.Location = new System.Drawing.Point(337, 182);
         this.mCloseButton.Size = new System.Drawing.Size(75, 23);
         this.mCloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         this.mCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCloseButton.Name = "mCloseButton";
         this.mCloseButton.Text = sStrings.GetString("Common.Close");
         //
         // FormFtFaultDetails
         //
         this.AcceptButton = this.mCloseButton;
         this.CancelButton = this.mCloseButton;
         this.ClientSize = new System.Drawing.Size(424, 217);
         this.Controls.Add(this.mDetailsTextBox);
         this.Controls.Add(this.mHelpButton);
         this.Controls.Add(this.mCloseButton);
         this.MinimizeBox = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Name = "FormFtFaultDetails";
         this.Text = sStrings.GetString("FormFtFaultDetails.Title");
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
