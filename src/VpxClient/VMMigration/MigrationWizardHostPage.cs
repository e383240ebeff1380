/*
 * Lets the user pick the destination host or cluster for a virtual machine migration. It limits
 * the inventory tree to compute resources, hosts, resource pools and virtual apps. Each selection
 * handler clears earlier errors, lets the base class record the choice, and then either disables
 * Next or starts compatibility tests. When the validator's provisioning check succeeds, the page
 * also warns about a one-way upgrade.
 */
using System;
using System.Windows.Forms;


using Vmomi;
using VmomiSupport;
using QuabeVia;

using VpxClient.VmTemplateOps;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;


using VpxClient.Common;
using VpxClient.Common.Localization;

namespace VpxClient.VMMigration
{
   internal class MigrationWizardHostPage : MigrationWizardDest  {

      static private readonly
                    VpxClientCommon.TreeFilters
                   sTreeFilters = VpxClientCommon.TreeFilters.ComputeResources |
                                  VpxClientCommon.TreeFilters.HostSystems |
                                  VpxClientCommon.TreeFilters.ResourcePools |
                                  VpxClientCommon.TreeFilters.VirtualApps;

      /// <summary>
      /// The tree filters are applied before the titles and help context are loaded.
      /// </summary>
      public MigrationWizardHostPage(TocWizard wizard) : base(wizard) {
         SetTreeFiters(sTreeFilters);
         Initialize ();
      }

      private void Initialize () {
         LoadHostTitles ();
         mPageContextID = "IDH_MIGR_HOST";
      }

      private void LoadHostTitles () {
         mTocEntry = Resource.GetString("VMMigration.MigrationWizardDest.SelectHost");
         mTitle = Resource.GetString("VMMigration.MigrationWizardDest.SelectHost");
         mSubtitle = Resource.GetString("VMMigration.MigrationWizardDest.SelectDestinationHost");
      }

      /// <summary>
      /// A cluster only leads to tests when MigrationMode is set and the cluster passes
      /// CheckClusterDrsEnabled. In every other case Next is disabled.
      /// </summary>
      protected override void OnClusterComputeResourceSelected(Object source, NavViewEventArgs args) {
         ClearErrors ();

         base.OnClusterComputeResourceSelected (source, args);
         if (! MigrationMode) {
            EnableButtonNext (false);
            return;
         }

         bool drsEnabled = CheckClusterDrsEnabled (args.ClusterComputeResource);
         if (! drsEnabled) {
            EnableButtonNext (false);
            return;
         }
         RunAppropriateTests ();
      }

      protected override void OnHostSystemSelected(Object source, NavViewEventArgs args) {
         ClearErrors ();
         base.OnHostSystemSelected (source, args);

         // Tests start only when CheckHostSystemState accepts the host. Otherwise no tests run,
         // and Next is left as the base class and that check set it.
         bool isConnected = CheckHostSystemState (args.HostSystem);
         if (isConnected) {
            RunAppropriateTests ();
         }
      }

      /// <summary>
      /// Chooses which checks to run. The datastore tests are added when the migration type is
      /// Host, when the VM is powered on, or when the wizard has a Datastore and was not started
      /// from a scheduled task. For example, a powered-off VM with a non-Host migration type and no
      /// datastore gets only the source and host tests.
      /// </summary>
      private void RunAppropriateTests () {
         MigrationWizard wizard = mWizard as MigrationWizard;
         bool fromVsphere = ((wizard != null) &&
                             (wizard.Datastore != null) &&
                             (!wizard.FromScheduledTask));
         MigrationWizard.MigrationType type = wizard.SelectedMigrationType;

         if (type == MigrationWizard.MigrationType.Host ||
             MigrationValidator.IsPoweredOn() ||
             fromVsphere) {

            this.RunTests (new Vmomi.Vm.Check.TestType[] { Vmomi.Vm.Check.TestType.sourceTests,
                                                          Vmomi.Vm.Check.TestType.hostTests,
                                                          Vmomi.Vm.Check.TestType.datastoreTests });
            return;
         }

         //cold migration
         this.RunTests (new Vmomi.Vm.Check.TestType[] { Vmomi.Vm.Check.TestType.sourceTests,
                                                       Vmomi.Vm.Check.TestType.hostTests });
      }

      /// <summary>
      /// Selecting a resource pool on this page always disables Next.
      /// </summary>
      protected override void OnResourcePoolSelected(object source, NavViewEventArgs args) {
         ClearErrors ();
         VpxDebug.Assert (false, "OnResourcePoolSelected");
         EnableButtonNext (false);
         base.OnResourcePoolSelected (source, args);
      }

      protected override void OnNothingSelected(object sender, EventArgs e) {
         ClearErrors();
         EnableButtonNext (false);
         base.OnNothingSelected (sender, e);
      }

      /// <summary>
      /// The one-way upgrade warning runs only after the base handler has processed the result, and
      /// only when the check succeeded.
      /// </summary>
      protected override void mMigrationValidator_ProvisioningCheckFinished(object sender, MigrationValidator.ProvisioningCheckArgs e) {
         base.mMigrationValidator_ProvisioningCheckFinished (sender, e);

         if (e.Succeeded) {
            CheckAndWarnOneWayUpgrade ();
         }
      }
   }
}
