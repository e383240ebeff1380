using System.Text;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using VpxClient.DVS.DVPortGroupCommon;

namespace VpxClient.DVS.DVPortGroupManageWizard {
   public partial class ConfigurePolicyPage : TocWzPage {
      private readonly ManagePortGroupWizard mParent;
      /// <summary>
      /// mParent stays null here, and the other members all dereference it.
      /// </summary>
      public ConfigurePolicyPage() {
         InitializeComponent();
      }
      public ConfigurePolicyPage(TocWizard myBoss) : base(myBoss) {
         InitializeComponent();
         // Null if the wizard is not a ManagePortGroupWizard.
         mParent = myBoss as ManagePortGroupWizard;
         mTocEntry = Resource.GetString("DVPortGroupManageWizard.ConfigurePolicyPage.TOCEntry");
         mTitle = Resource.GetString("DVPortGroupManageWizard.ConfigurePolicyPage.Title");
         mSubtitle = Resource.GetString("DVPortGroupManageWizard.ConfigurePolicyPage.Subtitle");
         mInfoPictureBox.Image = Resource.GetImage("icons/dialogBulletInfo");
      }

      public void LoadDefaultConfig() {
         // NOTE: this must guaranteed to be initialized before 'Init'
         mPortPolicy.PortConfigPolicy = mParent.DvsConfigInfo.DefaultPortConfig as Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy;
         mPortPolicy.DvsConfigInfo = mParent.DvsConfigInfo;
         mPortPolicy.DvsCapability = mParent.DvsCapability;
         // set the resource pools if the policy category includes general network resource
         // allocation, otherwise this will have no use at all
         mPortPolicy.ResourcePools = mParent.NetworkResourcePools;
         // for upling port group's port policy fields validation
         mPortPolicy.UplinkPortPolicy = mParent.DvsUplinkPortPolicy;

         // Runs only after every input above has been assigned.
         mPortPolicy.Initialize();
      }

      public void UpdatePageForSelectedPolicyCategories() {
         // Shows only the panels for the categories chosen earlier in the wizard.
         mPortPolicy.ShowPolicyPanel(PortPolicyCatalog.ConvertCategoryTitleToToc(mParent.SelectedPolicyCategories), true);
      }

      public override void AddSummaryItems(ListView list) {
         // Since we don't show any user changes on the summary page, simply show nothing
         mSummaryOption = string.Empty;
      }

      public override PageValidationResult ValidateData() {
         
         if(mPortPolicy.ValidateChanges(mParent.SelectedPolicyCategories)) {
            // The policy is fetched only for the selected categories, and only after they
            // validate.
            mParent.ConfiguredPolicy = mPortPolicy.FetchUpdatedPortConfigPolicy(mParent.SelectedPolicyCategories);
            return PageValidationResult.Success;
         }
         // reset the port config policy if it has error, so that it's possible to 
         // return from page 3 and from page 2 again
         mParent.ConfiguredPolicy = null;
         return PageValidationResult.Failure;
      }

   }
}
