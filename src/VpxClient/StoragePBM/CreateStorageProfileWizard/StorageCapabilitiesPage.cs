using System;
using System.Windows.Forms;
using QuabeVia;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.StoragePBM.CreateStorageProfileWizard
{
   /// <summary>
   /// Second page of the create storage profile wizard: the storage capabilities the profile asks
   /// for, chosen in the capability list of the wizard's server. Next is enabled once the list has
   /// loaded and at least one capability is checked.
   /// </summary>
   public class StorageCapabilitiesPage : TocWzPage
   {
      private SelectStorageCapabilityControl mSelectStorageCapabilityControl;

      public StorageCapabilitiesPage(TocWizard parent) : base(parent)
      {
         mSelectStorageCapabilityControl = new SelectStorageCapabilityControl();
         mSelectStorageCapabilityControl.Dock = DockStyle.Fill;
         mSelectStorageCapabilityControl.StorageCapabilitiesSelectionChanged += new EventHandler(OnCapabilitiesChanged);
         mSelectStorageCapabilityControl.StorageCapabilitiesLoaded += new EventHandler(OnCapabilitiesChanged);
         Controls.Add(mSelectStorageCapabilityControl);
         Name = "StorageCapabilitiesPage";
         mTitle = Resource.GetString("StoragePBM.CreateStorageProfileWizard.StorageCapabilitiesPage.Title");
         mSubtitle = Resource.GetString("StoragePBM.CreateStorageProfileWizard.StorageCapabilitiesPage.SubTitle");
         mTocEntry = Resource.GetString("StoragePBM.CreateStorageProfileWizard.StorageCapabilitiesPage.TocEntry");
      }

      public StringArray SelectedSystemCapabilities
      {
         get { return mSelectStorageCapabilityControl.SelectedSystemCapabilities; }
      }

      public StringArray SelectedCustomCapabilities
      {
         get { return mSelectStorageCapabilityControl.SelectedCustomCapabilities; }
      }

      /// <summary>
      /// The capabilities are read from the wizard's server when the page is first shown.
      /// </summary>
      public override void OnActivate()
      {
         mSelectStorageCapabilityControl.SetService(Service);
         UpdateNextEnabled();
      }

      /// <summary>
      /// Loading may end after the user has gone back a page; Next is then left to that page.
      /// </summary>
      private void OnCapabilitiesChanged(object sender, EventArgs e)
      {
         if (Visible)
         {
            UpdateNextEnabled();
         }
      }

      private void UpdateNextEnabled()
      {
         mWizard.NextEnabled = !mSelectStorageCapabilityControl.StorageCapabilitiesLoading &&
                               mSelectStorageCapabilityControl.SelectedCapabilitiesCount > 0;
      }
   }
}
