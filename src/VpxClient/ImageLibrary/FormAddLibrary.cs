/*
 * A modal dialog that asks for a library's display name and its service URL. The OK handler checks
 * both fields and only then sets DialogResult. After the dialog closes with OK, the caller reads
 * the trimmed values through LibraryRegistrationInfo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;

namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// Asks for the name and the service URL (http or https) of a library to register with the
   /// server; OK gives them as LibraryRegistrationInfo.
   /// </summary>
   public class FormAddLibrary : Form
   {
      private Label mLabelName;
      private TextBox mTextName;
      private Label mLabelUrl;
      private TextBox mTextUrl;
      private Button mButtonOK;
      private Button mButtonCancel;

      public FormAddLibrary()
      {
         InitializeComponent();
      }

      public LibraryRegistrationInfo LibraryRegistrationInfo
      {
         // Both values are trimmed here just as in the OK check, so the value returned is the same
         // one that passed validation.
         get { return new LibraryRegistrationInfo(mTextUrl.Text.Trim(), mTextName.Text.Trim()); }
      }

      private void mButtonOK_Click(object sender, EventArgs e)
      {
         if (mTextName.Text.Trim().Length == 0)
         {
            Dialogs.ShowError(Resource.GetString("vpxClient.ImageLibrary.AddLibrary.BlankNameErr"));
            mTextName.Focus();
            return;
         }
         Uri uri;
         if (!Uri.TryCreate(mTextUrl.Text.Trim(), UriKind.Absolute, out uri)
             || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
         {
            Dialogs.ShowError(Resource.GetString("vpxClient.ImageLibrary.AddLibrary.InvalidUrlErr"));
            mTextUrl.Focus();
            return;
         }
         // The OK button has no DialogResult of its own, so only this line closes the dialog with
         // OK.
         DialogResult = DialogResult.OK;
      }

      private void InitializeComponent()
      {
         this.mLabelName = new Label();
         this.mTextName = new TextBox();
         this.mLabelUrl = new Label();
         this.mTextUrl = new TextBox();
         this.mButtonOK = new Button();
         this.mButtonCancel = new Button();
         this.SuspendLayout();
         // 
         // mLabelName
         // 
         this.mLabelName.AutoSize = true;
         this.mLabelName.Location = new Point(12, 15);
         this.mLabelName.Name = "mLabelName";
         this.mLabelName.Text = Resource.GetString("vpxClient.ImageLibrary.AddLibrary.Name");
         // 
         // mTextName
         // 
         this.mTextName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         this.mTextName.Location = new Point(100, 12);
         this.mTextName.MaxLength = 80;
         this.mTextName.Name = "mTextName";
         this.mTextName.Size = new Size(272, 20);
         // 
         // mLabelUrl
         // 
         this.mLabelUrl.AutoSize = true;
         this.mLabelUrl.Location = new Point(12, 45);
         this.mLabelUrl.Name = "mLabelUrl";
         this.mLabelUrl.Text = Resource.GetString("vpxClient.ImageLibrary.AddLibrary.Url");
         // 
         // mTextUrl
         // 
         this.mTextUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         this.mTextUrl.Location = new Point(100, 42);
         this.mTextUrl.Name = "mTextUrl";
         this.mTextUrl.Size = new Size(272, 20);
         // 
         // mButtonOK
         // 
         this.mButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         this.mButtonOK.Location = new Point(216, 78);
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.Size = new Size(75, 23);
         this.mButtonOK.Text = Resource.GetString("Common.OK");
         this.mButtonOK.Click += new EventHandler(this.mButtonOK_Click);
         // 
         // mButtonCancel
         // 
         this.mButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         this.mButtonCancel.DialogResult = DialogResult.Cancel;
         this.mButtonCancel.Location = new Point(297, 78);
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.Size = new Size(75, 23);
         this.mButtonCancel.Text = Resource.GetString("Common.Cancel");
         // 
         // FormAddLibrary
         // 
         this.AcceptButton = this.mButtonOK;
         this.CancelButton = this.mButtonCancel;
         this.ClientSize = new Size(384, 113);
         this.Controls.Add(this.mLabelName);
         this.Controls.Add(this.mTextName);
         this.Controls.Add(this.mLabelUrl);
         this.Controls.Add(this.mTextUrl);
         this.Controls.Add(this.mButtonOK);
         this.Controls.Add(this.mButtonCancel);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormAddLibrary";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = FormStartPosition.CenterParent;
         this.Text = Resource.GetString("vpxClient.ImageLibrary.AddLibrary.Title");
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
