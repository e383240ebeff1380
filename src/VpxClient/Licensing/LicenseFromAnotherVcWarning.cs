/*
 * Builds a fixed-size warning dialog with the system warning icon and a localized title, message
 * and button texts. It is centered on its owner, and Enter and Escape map to OK and Cancel, whose
 * DialogResult the caller reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;

namespace VpxClient.Licensing
{
   /// <summary>
   /// Asks before a host keeps a license that another server issued to it (the add-host wizard's
   /// license page): OK goes on with that license, Cancel stays on the page.
   /// </summary>
   public class LicenseFromAnotherVcWarning : Form
   {
      private PictureBox mWarningImage;
      private Label mLabelMessage;
      private Button mBtnOK;
      private Button mBtnCancel;

      public LicenseFromAnotherVcWarning()
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
         mWarningImage.Image = SystemIcons.Warning.ToBitmap();
         Text = Resource.GetString("Licensing.LicenseFromAnotherVcWarning.Title");
         mLabelMessage.Text = Resource.GetString("Licensing.LicenseFromAnotherVcWarning.Message");
      }

      private void InitializeComponent()
      {
         mWarningImage = new PictureBox();
         mLabelMessage = new Label();
         mBtnOK = new Button();
         mBtnCancel = new Button();
         SuspendLayout();

         mWarningImage.Location = new Point(12, 12);
         mWarningImage.Size = new Size(32, 32);
         mWarningImage.Name = "mWarningImage";

         mLabelMessage.Location = new Point(56, 12);
         mLabelMessage.Size = new Size(316, 64);
         mLabelMessage.Name = "mLabelMessage";

         mBtnOK.DialogResult = DialogResult.OK;
         mBtnOK.Location = new Point(216, 88);
         mBtnOK.Name = "mBtnOK";
         mBtnOK.Text = Resource.GetString("Common.OK");

         mBtnCancel.DialogResult = DialogResult.Cancel;
         mBtnCancel.Location = new Point(297, 88);
         mBtnCancel.Name = "mBtnCancel";
         mBtnCancel.Text = Resource.GetString("Common.Cancel");

         AcceptButton = mBtnOK;
         CancelButton = mBtnCancel;
         ClientSize = new Size(384, 123);
         Controls.Add(mBtnCancel);
         Controls.Add(mBtnOK);
         Controls.Add(mLabelMessage);
         Controls.Add(mWarningImage);
         FormBorderStyle = FormBorderStyle.FixedDialog;
         MaximizeBox = false;
         MinimizeBox = false;
         ShowInTaskbar = false;
         StartPosition = FormStartPosition.CenterParent;
         Name = "LicenseFromAnotherVcWarning";
         ResumeLayout(false);
      }
   }
}
