/*
 * Wizard page for choosing a file to import a profile from. The browse button opens a file dialog
 * whose FileOk handler accepts only an existing, non-empty path; it shows the path and enables
 * Next. On validation the whole file is read as text and passed to the wizard through
 * SetSerializedProfileContent.
 */
using System;
using System.IO;
using System.Windows.Forms;

using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;

namespace VpxClient.HostProfile.CreateHostProfileWizard {
   public partial class ChooseImportLocationPage : TocWzPage {
      CreateHostProfileWizard mParent;

      /// <summary>
      /// Starts empty rather than null so OnActivate can test Length.
      /// </summary>
      private string mFileLocation = "";
      OpenFileDialog mOpenFileDialog;
      public ChooseImportLocationPage() {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
      }

      public ChooseImportLocationPage(CreateHostProfileWizard parent)
         : base((TocWizard)parent) {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         mParent = parent;

         mGroupDepth = 0; //set to 0 to show it in the first level, 1 for second level, etc

         //This is the title and subtitle that the user will see when this page is active
         mTitle = Resource.GetString("CreateProfileWizard.ChooseImportLocation.Title");
         mSubtitle = Resource.GetString("CreateProfileWizard.ChooseImportLocation.SubTitle");

         //This is the title that the user will see in the table of contents
         mTocEntry = Resource.GetString("CreateProfileWizard.ChooseImportLocation.TOCentry");
         mOpenFileDialog = new OpenFileDialog();
         mOpenFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(mOpenFileDialog_FileOk);

         // Next stays off until a file is chosen.
         mParent.NextEnabled = false;


      }

      void mOpenFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
         if (mOpenFileDialog.FileName != "" && File.Exists(mOpenFileDialog.FileName)) {
            mLocationLbl.Text = mOpenFileDialog.FileName;
            mFileLocation = mLocationLbl.Text;
            mParent.NextEnabled = true;
         }
         else {
            // A rejected choice disables Next but keeps the previous mFileLocation, which
            // OnActivate uses to enable Next again.
            mParent.NextEnabled = false;
         }
      }

      public override void OnActivate() {
         // Re-enables Next on return when an earlier selection was accepted.
         mParent.NextEnabled = (mFileLocation.Length > 0);
         base.OnActivate();
      }

      private void OpenFileDialog() {
         mOpenFileDialog.Filter = Resource.GetString("Profile.ImportFileFormat");
         mOpenFileDialog.ShowDialog();

      }


      public override void AddSummaryItems(ListView list) {
         ListViewItem item = new ListViewItem(label1.Text);
         item.SubItems.Add(mFileLocation);
         list.Items.Add(item);
      }


      public override PageValidationResult ValidateData() {
         try {
            // A path that no longer exists skips the read and falls through to the base validation
            // without setting any content.
            if (File.Exists(mFileLocation)) {
               string serializedProfileContent = string.Empty;
               using (StreamReader reader = new StreamReader(mFileLocation)) {
                  serializedProfileContent = reader.ReadToEnd();
               }
               mParent.SetSerializedProfileContent(serializedProfileContent);
            }
         }
         catch (Exception e) {
            // Read errors are shown to the user and make validation fail, keeping the wizard on
            // this page.
            Dialogs.ShowException(e);
            return PageValidationResult.Failure;
         }

         return base.ValidateData();
      }

      private void mBrowseButton_Click(object sender, EventArgs e) {
         OpenFileDialog();
      }


   }
}
