/*
 * Wizard page where the user picks a source network and a destination network for migrating
 * virtual machines. Picking the "not connected" source option stands in for a source network. Both
 * selectors share one data provider, which is created on first activation and loads networks
 * asynchronously. OnNetworksLoaded then fills both lists and preselects the wizard's DvsToSelect.
 * Radio, filter and load events recompute whether Next is enabled. ValidateData copies the choices
 * into the parent wizard, then rejects a destination equal to the source or one lacking the Assign
 * privilege.
 */
using System;
using System.Windows.Forms;
using VpxClient.DVS.Controls;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using QuabeVia;
using Vmomi.Dvs;
using VmomiSupport;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.DVS.MigrateWizard
{
   public class NetworksSelectionPage : TocWzPage {
      #region Public members

      public MigrateVMWizard ParentWizard {
         get { return mParent; }
         set { mParent = value; }
      }

      public NetworksSelectionPage() {
         InitializeComponent();
      }

      /// <summary>
      /// The owner is cast with "as", so a wizard of another type leaves mParent null; only the
      /// debug assert reports this.
      /// </summary>
      public NetworksSelectionPage(TocWizard myBoss) : base(myBoss) {
         InitializeComponent();

         mTocEntry = Resource.GetString("DVS.MigrateVMWizard.NetworksSelectionPage.TocEntry");
         mTitle = Resource.GetString("DVS.MigrateVMWizard.NetworksSelectionPage.Title");
         mSubtitle = Resource.GetString("DVS.MigrateVMWizard.NetworksSelectionPage.Subtitle");

         mParent = myBoss as MigrateVMWizard;
         VpxDebug.Assert(mParent != null, "Parent wizard not specified");
      }

      public override void OnActivate() {
         VpxDebug.Assert(Service != null);
         VpxDebug.Assert(ParentWizard.Datacenter != null);

         ParentWizard.IncompletePagesFrom(this);

         // One provider feeds both selectors, so a single load fills the source list and the
         // destination list.
         if (mNetworksDataProvider == null) {
            mNetworksDataProvider = new NetworksDataProvider(Service, ParentWizard.Datacenter);
            mSourceNetworkSelector.DataProvider = mNetworksDataProvider;
            mDestinationNetworkSelector.DataProvider = mNetworksDataProvider;
         }

         // Networks are fetched only on the first activation; later activations keep the lists
         // already shown. The throbber started here is stopped in OnNetworksLoaded.
         if (mFirstActivate) {
            mFirstActivate = false;

            ParentWizard.StartThrobber();
            mLoadNetworksMI = mNetworksDataProvider.LoadNetworks(OnNetworksLoaded);
         }

         mSourceNetworkSelector.Focus();
      }
      
      public override void AddSummaryItems(ListView list) {
         // With the "not connected" option chosen, the summary shows a fixed label as the source
         // instead of a network name.
         if (mRadioNetwork.Checked) {
            Util.AddSummaryItem(list, Resource.GetString("DVS.MigrateVMWizard.ReadyToComplete.SourceNetwork"), mSourceNetworkSelector.SelectedNetworkName);
         }
         else {
            Util.AddSummaryItem(list, Resource.GetString("DVS.MigrateVMWizard.ReadyToComplete.Source"), Resource.GetString("DVS.MigrateVMWizard.ReadyToComplete.NotAssignedNICs"));
         }

         Util.AddSummaryItem(list, Resource.GetString("DVS.MigrateVMWizard.ReadyToComplete.DestinationNetwork"), mDestinationNetworkSelector.SelectedNetworkName);
      }

      public override PageValidationResult ValidateData() {
         // Repeats the rule in UpdateNextButtonState, so failing here means Next was enabled when
         // it should not have been.
         if ((mRadioNetwork.Checked && !mSourceNetworkSelector.IsValidSelection) || !mDestinationNetworkSelector.IsValidSelection) {
            VpxDebug.Assert(false, "Page validation failed. The button Next is not expected to be Enabled.");
            return PageValidationResult.Failure;
         }

         if (mRadioNetwork.Checked) {
            ParentWizard.Source = mSourceNetworkSelector.SelectedNetwork;
            ParentWizard.SourceName = mSourceNetworkSelector.SelectedNetworkName;
            ParentWizard.SourcePortgroupKey = mSourceNetworkSelector.SelectedDVPortgroupKey;
         }
         else {
            ParentWizard.Source = ParentWizard.Datacenter;
            ParentWizard.SourceName = string.Empty;
            ParentWizard.SourcePortgroupKey = string.Empty;
         }

         ParentWizard.DestinationNetwork = mDestinationNetworkSelector.SelectedNetwork;
         ParentWizard.DestinationPortgroupKey = mDestinationNetworkSelector.SelectedDVPortgroupKey;
         ParentWizard.DestinationDvsUuid = mDestinationNetworkSelector.SelectedDvsUuid;
         ParentWizard.DestinationName = mDestinationNetworkSelector.SelectedNetworkName;

         VpxDebug.Assert(ParentWizard.Source != null, "Source network was not specified.");
         VpxDebug.Assert(ParentWizard.DestinationNetwork != null, "Destination network was not specified.");

         // For example, choosing the same port group in both selectors yields the same object and
         // is rejected here, after the wizard fields have already been written.
         if (ParentWizard.Source == ParentWizard.DestinationNetwork) {
            Dialogs.ShowError(
               Resource.GetString("DVS.MigrateVMWizard.NetworksSelectionPage.SourceAndDestinationErrorMessage"),
               Resource.GetString("DVS.MigrateVMWizard.NetworksSelectionPage.SourceAndDestinationErrorCaption")
            );
            return PageValidationResult.Failure;
         }

         // The user must hold Network.Assign on the destination; otherwise the page stays put with
         // an error.
         if (!VpxClientCommon.Util.Helper.CheckPrivilegeOnEntity(ParentWizard.DestinationNetwork, PrivilegeIds.Network.Assign)) {
            Dialogs.ShowError(
               Resource.GetString("DVS.MigrateVMWizard.NetworksSelectionPage.DestinationPrivilegeErrorMessage"),
               Resource.GetString("DVS.MigrateVMWizard.NetworksSelectionPage.DestinationPrivilegeErrorCaption")
            );
            return PageValidationResult.Failure;
         }

         return PageValidationResult.Success;
      }
      #endregion

      #region Members

      private MigrateVMWizard mParent = null;
      private bool mFirstActivate = true;
      private NetworksDataProvider mNetworksDataProvider = null;

      /// <summary>
      /// The load started in OnActivate; the callback compares against it so it handles only this
      /// load, and it is cleared once handled.
      /// </summary>
      private MethodInvocation mLoadNetworksMI = null;

      #endregion

      #region Private members

      /// <summary>
      /// Callback for the network load; it does nothing if the page is already disposed.
      /// </summary>
      private void OnNetworksLoaded(MethodInvocation mi) {
         if (IsDisposed) {
            return;
         }

         if (mi == mLoadNetworksMI) {
            ParentWizard.StopThrobber();

            // On error the selectors are not populated, but the Next state is still recomputed
            // below.
            if (mi.Error != null) {
               Dialogs.ShowException(mi.Error);
            } else {
               // Each list is populated before SelectDvs so the switch to preselect is already
               // present.
               mSourceNetworkSelector.PopulateNetworks();
               mSourceNetworkSelector.SelectDvs(ParentWizard.DvsToSelect);

               mDestinationNetworkSelector.PopulateNetworks();
               mDestinationNetworkSelector.SelectDvs(ParentWizard.DvsToSelect);
            }

            UpdateNextButtonState();
            mLoadNetworksMI = null;
         }
      }

      /// <summary>
      /// A filter change can alter which selection is valid, so Next is re-evaluated.
      /// </summary>
      private void NetworkSelector_FilteringTypeChanged(object sender, EventArgs e) {
         UpdateNextButtonState();
      }

      #endregion

      #region Windows Form Designer generated code
      private System.ComponentModel.IContainer components;
      private GroupBox mGrpBoxSources;
      private Label mLabelSelectSrc;
      private GroupBox mGrpBoxDestination;
      private RadioButton mRadioNotConnectedVMs;
      private RadioButton mRadioNetwork;
      private Label mLabelSelectDest;
      private NetworkSelector mSourceNetworkSelector;
      private NetworkSelector mDestinationNetworkSelector;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworksSelectionPage));
         this.mGrpBoxSources = new System.Windows.Forms.GroupBox();
         this.mRadioNotConnectedVMs = new System.Windows.Forms.RadioButton();
         this.mRadioNetwork = new System.Windows.Forms.RadioButton();
         this.mLabelSelectSrc = new System.Windows.Forms.Label();
         this.mGrpBoxDestination = new System.Windows.Forms.GroupBox();
         this.mLabelSelectDest = new System.Windows.Forms.Label();
         this.mDestinationNetworkSelector = new VpxClient.DVS.Controls.NetworkSelector();
         this.mSourceNetworkSelector = new VpxClient.DVS.Controls.NetworkSelector();
         this.mGrpBoxSources.SuspendLayout();
         this.mGrpBoxDestination.SuspendLayout();
         this.SuspendLayout();
         // 
         // mGrpBoxSources
         // 
         resources.ApplyResources(this.mGrpBoxSources, "mGrpBoxSources");
         this.mGrpBoxSources.Controls.Add(this.mSourceNetworkSelector);
         this.mGrpBoxSources.Controls.Add(this.mRadioNotConnectedVMs);
         this.mGrpBoxSources.Controls.Add(this.mRadioNetwork);
         this.mGrpBoxSources.Controls.Add(this.mLabelSelectSrc);
         this.mGrpBoxSources.Name = "mGrpBoxSources";
         this.mGrpBoxSources.TabStop = false;
         // 
         // mRadioNotConnectedVMs
         // 
         resources.ApplyResources(this.mRadioNotConnectedVMs, "mRadioNotConnectedVMs");
         this.mRadioNotConnectedVMs.Name = "mRadioNotConnectedVMs";
         this.mRadioNotConnectedVMs.UseVisualStyleBackColor = true;
         // 
         // mRadioNetwork
         // 
         resources.ApplyResources(this.mRadioNetwork, "mRadioNetwork");
         this.mRadioNetwork.Checked = true;
         this.mRadioNetwork.Name = "mRadioNetwork";
         this.mRadioNetwork.TabStop = true;
         this.mRadioNetwork.UseVisualStyleBackColor = true;
         this.mRadioNetwork.CheckedChanged += new System.EventHandler(this.mRadioNetwork_CheckedChanged);
         // 
         // mLabelSelectSrc
         // 
         resources.ApplyResources(this.mLabelSelectSrc, "mLabelSelectSrc");
         this.mLabelSelectSrc.Name = "mLabelSelectSrc";
         // 
         // mGrpBoxDestination
         // 
         resources.ApplyResources(this.mGrpBoxDestination, "mGrpBoxDestination");
         this.mGrpBoxDestination.Controls.Add(this.mDestinationNetworkSelector);
         this.mGrpBoxDestination.Controls.Add(this.mLabelSelectDest);
         this.mGrpBoxDestination.Name = "mGrpBoxDestination";
         this.mGrpBoxDestination.TabStop = false;
         // 
         // mLabelSelectDest
         // 
         resources.ApplyResources(this.mLabelSelectDest, "mLabelSelectDest");
         this.mLabelSelectDest.Name = "mLabelSelectDest";
         // 
         // mDestinationNetworkSelector
         // 
         resources.ApplyResources(this.mDestinationNetworkSelector, "mDestinationNetworkSelector");
         this.mDestinationNetworkSelector.Name = "mDestinationNetworkSelector";
         this.mDestinationNetworkSelector.FilteringTypeChanged += new System.EventHandler(this.NetworkSelector_FilteringTypeChanged);
         // 
         // mSourceNetworkSelector
         // 
         resources.ApplyResources(this.mSourceNetworkSelector, "mSourceNetworkSelector");
         this.mSourceNetworkSelector.Name = "mSourceNetworkSelector";
         this.mSourceNetworkSelector.ShowInaccessibleNetworks = true;
         this.mSourceNetworkSelector.FilteringTypeChanged += new System.EventHandler(this.NetworkSelector_FilteringTypeChanged);
         // 
         // NetworksSelectionPage
         // 
         this.Controls.Add(this.mGrpBoxDestination);
         this.Controls.Add(this.mGrpBoxSources);
         resources.ApplyResources(this, "$this");
         this.Name = "NetworksSelectionPage";
         this.mGrpBoxSources.ResumeLayout(false);
         this.mGrpBoxSources.PerformLayout();
         this.mGrpBoxDestination.ResumeLayout(false);
         this.mGrpBoxDestination.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      #region Private members

      /// <summary>
      /// Choosing "not connected" disables the source selector, since no source network is then
      /// used.
      /// </summary>
      private void mRadioNetwork_CheckedChanged(object sender, EventArgs e) {
         mSourceNetworkSelector.Enabled = mRadioNetwork.Checked;
         UpdateNextButtonState();
      }

      // Checks the states of the source and destination controls and enables/disables
      // Next button.
      private void UpdateNextButtonState() {
         // Example: with "not connected" checked and a valid destination, Next is enabled whatever
         // the source selector holds; with "network" checked, both selections must be valid.
         ParentWizard.NextEnabled = mDestinationNetworkSelector.IsValidSelection && (mRadioNotConnectedVMs.Checked || mSourceNetworkSelector.IsValidSelection);
      }
      #endregion
   }
}
