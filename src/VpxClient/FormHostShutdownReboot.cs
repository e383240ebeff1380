/*
 * Dialog that asks for a reason before a host shutdown or reboot, with a caller-supplied title and
 * warning text. The warning wraps to the form's width and the form grows to fit it, with that size
 * becoming the minimum. OK closes with DialogResult.OK only when the reason is not blank, and the
 * caller reads the text through Reason.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using EvteTo.CustomControls;


namespace VpxClient
{
   public class FormHostShutdownReboot : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox mReason;
		private System.Windows.Forms.Button mBtnOk;
      private System.Windows.Forms.Button mBtnCancel;
      private System.Windows.Forms.Panel btnPanel;
      private System.Windows.Forms.Label mWarningLabel;

		private System.ComponentModel.Container components = null;

      public FormHostShutdownReboot(string title, string warning)
		{
			InitializeComponent();

         DialogsDisplayParams.SetDialogDisplayParams(this);

         Text = title;
         
         int origLabelHeight = mWarningLabel.Height;
         // A zero height in MaximumSize bounds only the width, so the label wraps at the client
         // width and may grow downward.
         mWarningLabel.MaximumSize = new Size(ClientRectangle.Width, 0);
         // The caller's warning goes in front of the label's existing text.
         mWarningLabel.Text = warning + mWarningLabel.Text;
         int updatedLabelHeight = mWarningLabel.Height;

         // Only growth is applied: a label that grew from 30 to 75 px makes the form 45 px taller,
         // while a shorter label leaves the height unchanged.
         int heightIncrease = updatedLabelHeight - origLabelHeight;
         if (heightIncrease > 0)
         {
            Height += heightIncrease;
         }
         // The fitted size becomes the minimum, so the warning is never squeezed by resizing.
         MinimumSize = Size;
		}

      public string Reason
      {
         get { return mReason.Text; }
      }
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHostShutdownReboot));
         this.mReason = new System.Windows.Forms.TextBox();
         this.mBtnOk = new System.Windows.Forms.Button();
         this.mBtnCancel = new System.Windows.Forms.Button();
         this.btnPanel = new System.Windows.Forms.Panel();
         this.mWarningLabel = new System.Windows.Forms.Label();
         this.btnPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mReason
         // 
         resources.ApplyResources(this.mReason, "mReason");
         this.mReason.Name = "mReason";
         // 
         // mBtnOk
         // 
         resources.ApplyResources(this.mBtnOk, "mBtnOk");
         this.mBtnOk.Name = "mBtnOk";
         this.mBtnOk.Click += new System.EventHandler(this.mBtnOk_Click);
         // 
         // mBtnCancel
         // 
         resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
         this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mBtnCancel.Name = "mBtnCancel";
         // 
         // btnPanel
         // 
         this.btnPanel.Controls.Add(this.mBtnCancel);
         this.btnPanel.Controls.Add(this.mBtnOk);
         resources.ApplyResources(this.btnPanel, "btnPanel");
         this.btnPanel.Name = "btnPanel";
         // 
         // mWarningLabel
         // 
         resources.ApplyResources(this.mWarningLabel, "mWarningLabel");
         this.mWarningLabel.Name = "mWarningLabel";
         // 
         // FormHostShutdownReboot
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mReason);
         this.Controls.Add(this.mWarningLabel);
         this.Controls.Add(this.btnPanel);
         this.Name = "FormHostShutdownReboot";
         this.btnPanel.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
		#endregion

      private void mBtnOk_Click(object sender, EventArgs e)
      {
         // A blank or whitespace-only reason is rejected and keeps the dialog open.
         if (mReason.Text.Trim() == String.Empty)
         {
            Dialogs.ShowError(Resource.GetString("vpxClient.FormHostShutdownReboot.ReasonToProceed"));
         }
         else
         {
            DialogResult = DialogResult.OK;
         }
      }

      protected override void OnSizeChanged(EventArgs e)
      {
         base.OnSizeChanged(e);
         // Keeps the wrap width equal to the new client width after each resize.
         mWarningLabel.MaximumSize = new Size(ClientRectangle.Width, 0);
      }
	}
}
