/*
 * Dialog that asks for a profile name and, optionally, a description; clicking OK copies both text
 * boxes into fields that callers read through ProfileName and ProfileDescription once the dialog
 * closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VpxClient.Common.Util;

namespace VpxClient.HostProfile
{
   public partial class FormProfileName : Form
   {
      private String mProfileName;
      public String ProfileName
      {
         get { return mProfileName; }
      }
      /// <summary>
      /// Starts empty so a caller reading it after Cancel gets an empty string rather than null.
      /// </summary>
      private string mProfileDescription = "";
      public String ProfileDescription
      {
         get { return mProfileDescription; }
      }

      public FormProfileName()
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      public FormProfileName(bool hasDescription)
      {
         InitializeComponent();
         if (!hasDescription)
         {
            this.mDescriptionTxtBox.Visible = false;
            this.label2.Visible = false;
            // Keeps the gap below the buttons: height 200 with OK bottom 180 gives 20; buttons
            // moved up to a description Y of 120, 23 high, end at 143, so the height becomes 163.
            int bottomMargin = this.ClientSize.Height - this.mOkBtn.Bottom;
            this.mOkBtn.Location = new Point(this.mOkBtn.Location.X, this.mDescriptionTxtBox.Location.Y);
            this.mCancelBtn.Location = new Point(this.mCancelBtn.Location.X, this.mDescriptionTxtBox.Location.Y);
            this.ClientSize = new Size(this.ClientSize.Width, this.mOkBtn.Bottom + bottomMargin);
         }
      }

      private void mOkBtn_Click(object sender, EventArgs e)
      {
         mProfileName = mProfileNameTxtBox.Text;
         mProfileDescription = mDescriptionTxtBox.Text;
         DialogResult = DialogResult.OK;
      }

      private void mCancelBtn_Click(object sender, EventArgs e)
      {
         DialogResult = DialogResult.Cancel;
      }

      /// <summary>
      /// OK is enabled only while the name box holds text.
      /// </summary>
      private void mProfileNameTxtBox_TextChanged(object sender, EventArgs e)
      {
         if (mProfileNameTxtBox.Text != "")
         {
            mOkBtn.Enabled = true;
         }
         else
         {
            mOkBtn.Enabled = false;
         }
      }
   }
}
