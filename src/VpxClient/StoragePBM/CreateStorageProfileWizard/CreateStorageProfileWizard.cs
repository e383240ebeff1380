/*
 * A three-page wizard that collects a storage profile's name, description and capabilities and
 * turns them into a profile creation request. Run starts an asynchronous lookup of the profile
 * manager before showing the wizard, and OnProfileManagerCreated stores the result.
 * CreateStorageProfile, called with a return handler, copies the pages' current values into one
 * LabelConfigSpec and submits it, so it depends on that lookup having completed.
 */
using System.Text;
using System.Windows.Forms;
using QuabeVia;
using VpxClientCommon.Util;
using VpxClient.StoragePBM.CreateStorageProfileWizard;
using VpxClientCommon.WizardFramework;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.StoragePBM.CreateStorageProfileWizard
{
   public partial class CreateStorageProfileWizard : TocWizard
   {
      #region Member variables
      private StorageProfilePropertiesPage mStorageProfilePropertiesPage;
      private StorageCapabilitiesPage mStorageCapabilitiesPage;
      private TocSummaryPage mSummaryPage;
      private Sps.Profile.ProfileManager mProfileManager;
      /// <summary>
      /// Created once in Init and refilled on each CreateStorageProfile call, so repeated calls
      /// overwrite the earlier values instead of building a new spec.
      /// </summary>
      private Sps.Profile.StorageProfile.LabelConfigSpec mStorageProfileCreateSpec;
      #endregion

      #region Public interface
      public CreateStorageProfileWizard()
      {
         InitializeComponent();
         Init();
      }
      #endregion

      #region Internal private interface
      #region Event handlers
      private void Init()
      {
         DialogsDisplayParams.SetDialogDisplayParams(this);
         // initialize wizard attributes
         mTocWidth = 180;
         mStorageProfilePropertiesPage = new StorageProfilePropertiesPage(this);
         mStorageCapabilitiesPage = new StorageCapabilitiesPage(this);
         mSummaryPage = new TocSummaryPage(
                                                      this,
                                                      Resource.GetString("StoragePBM.CreateStorageProfileWizard.SummaryPage.Title"),
                                                      Resource.GetString("StoragePBM.CreateStorageProfileWizard.SummaryPage.SubTitle"));
         
         mStorageProfileCreateSpec = new Sps.Profile.StorageProfile.LabelConfigSpec();

         mHelpFileName = Constants.HELP_FILE_NAME;

         mStorageProfilePropertiesPage.SetPageHelpContext("IDH_PBSM_POLICY_NAME");
         mStorageCapabilitiesPage.SetPageHelpContext("IDH_PBSM_POLICY_SELCAPAB");
         mSummaryPage.SetPageHelpContext("IDH_PBSM_POLICY_FINISH");
      }

      /// <summary>
      /// creates and add the wizard pages.
      /// </summary>
      public override void AddPages()
      {
         // Pages appear, and are listed in the table of contents, in the order they are added:
         // properties, capabilities, summary. RepopulateToc builds tocTOC from these pages, so it
         // must come after them.
         mPages.AddPage(mStorageProfilePropertiesPage);
         mPages.AddPage(mStorageCapabilitiesPage);
         mPages.AddPage(mSummaryPage);
         mPages.Initialize();
         mPages.RepopulateToc(tocTOC);
      }

      public override bool Run(Form parent)
      {
         // The manager arrives through the callback, possibly after the wizard is already on
         // screen; base.Run does not wait for it.
         StoragePbmServicesFactory.GetStorageProfileManagerInstance(VimContext.Service ,new OnStoragePbmServiceCreated<Sps.Profile.ProfileManager>(OnProfileManagerCreated));
         return base.Run(parent);
      }


      private void OnProfileManagerCreated(Sps.Profile.ProfileManager profileManager)
      {
         // If the lookup fails, mProfileManager stays null and CreateStorageProfile has no manager
         // to call.
         if (null == profileManager)
         {
            VpxDebug.Assert(false, "Could not retrieve Storage Profile Manager!");
            return;
         }
         mProfileManager = profileManager;
      }

      #endregion
      #region Utility methods

      public void CreateStorageProfile(MethodInvocationReturnHandler returnHandler)
      {
         // System and custom capability selections go into separate fields of the spec.
         mStorageProfileCreateSpec.SystemLabel = mStorageCapabilitiesPage.SelectedSystemCapabilities;
         mStorageProfileCreateSpec.CustomLabel = mStorageCapabilitiesPage.SelectedCustomCapabilities;

         mStorageProfileCreateSpec.Name = mStorageProfilePropertiesPage.ProfileName;
         mStorageProfileCreateSpec.Annotation = mStorageProfilePropertiesPage.ProfileDescription;

         // The outcome is delivered to returnHandler rather than returned from this method.
         mProfileManager.CreateStorageProfile(mStorageProfileCreateSpec,
                     returnHandler);
      }
      #endregion
      #endregion
   }
}
