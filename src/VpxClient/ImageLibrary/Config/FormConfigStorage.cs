/*
 * Dialog for the storage locations of an image library. Setting VimContext finds the library among
 * the context data and reads its locations into a text box, one per line; OK writes the edited
 * lines back. OK stays disabled until a read succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;

namespace VpxClient.ImageLibrary.Config
{
   /// <summary>
   /// Shows the places the library of the context (its ViLibrary data) keeps its items in, one a
   /// line, and on OK gives the library the edited list. A library that cannot be read shows its
   /// error and offers nothing to save.
   /// </summary>
   public class FormConfigStorage : Form
   {
      private VimContext mVimContext;
      private ViLibrary mLibrary;
      private Label mLabelLocations;
      private TextBox mTextLocations;
      private Button mButtonOK;
      private Button mButtonCancel;

      public FormConfigStorage()
      {
         InitializeComponent();
      }

      public VimContext VimContext
      {
         get { return mVimContext; }
         set
         {
            mVimContext = value;
            mLibrary = null;
            if (mVimContext != null && mVimContext.Data != null)
            {
               // Every data value is checked and the last ViLibrary found wins; with none,
               // mLibrary stays null and the form stays empty.
               foreach (object data in mVimContext.Data.Values)
               {
                  if (data is ViLibrary)
                  {
                     mLibrary = (ViLibrary)data;
                  }
               }
            }
            ReadLocations();
         }
      }

      private void ReadLocations()
      {
         mTextLocations.Text = string.Empty;
         // The box is cleared and OK disabled first, so a failed read leaves nothing that could be
         // saved.
         mButtonOK.Enabled = false;
         if (mLibrary == null)
         {
            return;
         }
         Text = string.Format("{0} - {1}", Resource.GetString("vpxClient.ImageLibrary.ConfigStorage.Title"), mLibrary.Name);
         try
         {
            string[] locations = new ImageLibraryClient(mLibrary).GetStorageLocations();
            // A null list shows as an empty box.
            mTextLocations.Text = locations == null ? string.Empty : string.Join(Environment.NewLine, locations);
            mButtonOK.Enabled = true;
         }
         catch (ILException e)
         {
            Dialogs.ShowError(e.Message);
         }
      }

      private void mButtonOK_Click(object sender, EventArgs e)
      {
         // Both CRLF and bare LF end a line, and blank lines are dropped; for example, a, an empty
         // line, then b gives the two locations a and b.
         string[] locations = mTextLocations.Text.Split(new string[] { Environment.NewLine, "\n" }, StringSplitOptions.RemoveEmptyEntries);
         try
         {
            new ImageLibraryClient(mLibrary).SetStorageLocations(locations);
         }
         catch (ILException exc)
         {
            Dialogs.ShowError(exc.Message);
            // On failure the dialog stays open with the edited text.
            return;
         }
         // Setting DialogResult closes the modal dialog.
         DialogResult = DialogResult.OK;
      }

      private void InitializeComponent()
      {
         this.mLabelLocations = new Label();
         this.mTextLocations = new TextBox();
         this.mButtonOK = new Button();
         this.mButtonCancel = new Button();
         this.SuspendLayout();
         // 
         // mLabelLocations
         // 
         this.mLabelLocations.AutoSize = true;
         this.mLabelLocations.Location = new Point(12, 12);
         this.mLabelLocations.Name = "mLabelLocations";
         this.mLabelLocations.Text = Resource.GetString("vpxClient.ImageLibrary.ConfigStorage.Locations");
         // 
         // mTextLocations
         // 
         this.mTextLocations.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         this.mTextLocations.Location = new Point(12, 32);
         this.mTextLocations.Multiline = true;
         this.mTextLocations.Name = "mTextLocations";
         this.mTextLocations.ScrollBars = ScrollBars.Both;
         this.mTextLocations.Size = new Size(360, 160);
         this.mTextLocations.WordWrap = false;
         // 
         // mButtonOK
         // 
         this.mButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         this.mButtonOK.Enabled = false;
         this.mButtonOK.Location = new Point(216, 202);
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.Size = new Size(75, 23);
         this.mButtonOK.Text = Resource.GetString("Common.OK");
         this.mButtonOK.Click += new EventHandler(this.mButtonOK_Click);
         // 
         // mButtonCancel
         // 
         this.mButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         this.mButtonCancel.DialogResult = DialogResult.Cancel;
         this.mButtonCancel.Location = new Point(297, 202);
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.Size = new Size(75, 23);
         this.mButtonCancel.Text = Resource.GetString("Common.Cancel");
         // 
         // FormConfigStorage
         // 
         this.AcceptButton = this.mButtonOK;
         this.CancelButton = this.mButtonCancel;
         this.ClientSize = new Size(384, 237);
         this.Controls.Add(this.mLabelLocations);
         this.Controls.Add(this.mTextLocations);
         this.Controls.Add(this.mButtonOK);
         this.Controls.Add(this.mButtonCancel);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormConfigStorage";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = FormStartPosition.CenterParent;
         this.Text = Resource.GetString("vpxClient.ImageLibrary.ConfigStorage.Title");
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
