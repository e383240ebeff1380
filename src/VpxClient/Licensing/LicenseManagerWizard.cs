using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.Licensing.InMemoryModel;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

namespace VpxClient.Licensing
{
   /// <summary>
   /// Manages the licenses of the server through a loaded license editor: the keys to remove,
   /// then the changes to confirm. Finishing commits the editor's changes to the server; a fault
   /// of the commit is shown and the wizard stays open.
   /// </summary>
   public class LicenseManagerWizard : TocWizard
   {
      private readonly LicenseEditor mLicenseEditor;
      private readonly RemoveLicensesPg mRemoveLicensesPage;
      private readonly LicenseManagerConfirmPg mConfirmPage;
      private IContainer components = null;

      public LicenseManagerWizard(LicenseEditor licenseEditor)
      {
         InitializeComponent();

         mLicenseEditor = licenseEditor;

         mRemoveLicensesPage = new RemoveLicensesPg(this);
         mConfirmPage = new LicenseManagerConfirmPg(this);

         mTocWidth = 150;
         mHelpFileName = Constants.HELP_FILE_NAME;
      }

      public LicenseEditor LicenseEditor
      {
         get { return mLicenseEditor; }
      }

      public override void AddPages()
      {
         mPages.AddPage(mRemoveLicensesPage);
         mPages.AddPage(mConfirmPage);
         mPages.Initialize();
      }

      /// <summary>
      /// Commits the changes; false (the wizard stays open) when the server refused any of them.
      /// </summary>
      public override bool OKToFinish()
      {
         try
         {
            mLicenseEditor.Commit();
            return true;
         }
         catch (Exception e)
         {
            Dialogs.ShowError(this, e.Message);
            return false;
         }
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
         ComponentResourceManager resources = new ComponentResourceManager(typeof(LicenseManagerWizard));
         SuspendLayout();
         resources.ApplyResources(this, "$this");
         Name = "LicenseManagerWizard";
         ResumeLayout(false);
      }
   }
}
