/*
 * Wizard page listing the providers the wizard holds, one row each, with single selection. Next is
 * enabled only while exactly one row is selected. ValidateData copies the chosen provider into the
 * wizard, and the summary page reads it back from there.
 */
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;

namespace VpxClient.Ovf.OvfConsumer.vService.UI.AddDependency
{
   /// <summary>
   /// Page that picks the provider (and so the type of vService) of the new dependency among the
   /// providers the vService manager knows; the dependency's name starts as the provider's.
   /// </summary>
   public class SelectTypePg : TocWzPage
   {
      private AddDependencyWizard mParentWizard;
      private ListView mProviders;

      public SelectTypePg(TocWizard parent) : base(parent)
      {
         mParentWizard = (AddDependencyWizard)parent;
         mGroupDepth = 0;
         mTitle = Resource.GetString("ADW.SelectTypePg.Title");
         mSubtitle = Resource.GetString("ADW.SelectTypePg.SubTitle");
         mTocEntry = Resource.GetString("ADW.SelectTypePg.TOCentry");

         mProviders = new ListView();
         mProviders.Dock = DockStyle.Fill;
         mProviders.View = View.Details;
         mProviders.FullRowSelect = true;
         mProviders.MultiSelect = false;
         mProviders.HideSelection = false;
         mProviders.Columns.Add(Resource.GetString("ADW.SelectTypePg.Name"), 150);
         mProviders.Columns.Add(Resource.GetString("ADW.SelectTypePg.Type"), 150);
         mProviders.Columns.Add(Resource.GetString("ADW.SelectTypePg.Description"), 250);
         foreach (Vsm.ProviderInfo provider in mParentWizard.Providers)
         {
            ListViewItem item = new ListViewItem(provider.Name);
            item.SubItems.Add(provider.VServiceType);
            item.SubItems.Add(provider.Description);
            // The row keeps its provider object, which ValidateData reads back without searching.
            item.Tag = provider;
            mProviders.Items.Add(item);
         }
         // Selecting, changing or clearing the row switches Next on or off.
         mProviders.SelectedIndexChanged += delegate { mWizard.NextEnabled = mProviders.SelectedItems.Count == 1; };
         Controls.Add(mProviders);
      }

      public override void OnActivate()
      {
         // Restores the Next state when the user returns to this page with a row still selected.
         mWizard.NextEnabled = mProviders.SelectedItems.Count == 1;
         mProviders.Focus();
      }

      public override PageValidationResult ValidateData()
      {
         if (mProviders.SelectedItems.Count != 1)
         {
            return PageValidationResult.Failure;
         }
         Vsm.ProviderInfo provider = (Vsm.ProviderInfo)mProviders.SelectedItems[0].Tag;
         // The name is reset only when the provider actually changes, so a name edited later
         // survives going back and forward with the same provider.
         if (provider != mParentWizard.SelectedProvider)
         {
            mParentWizard.DependencyName = provider.Name;
            mParentWizard.SelectedProvider = provider;
         }
         return PageValidationResult.Success;
      }

      public override void AddSummaryItems(ListView list)
      {
         ListViewItem item = new ListViewItem(Resource.GetString("ADW.SelectTypePg.TypeSummary"));
         // Empty while no provider has been chosen yet.
         item.SubItems.Add(mParentWizard.SelectedProvider != null ? mParentWizard.SelectedProvider.VServiceType : string.Empty);
         list.Items.Add(item);
      }
   }
}
