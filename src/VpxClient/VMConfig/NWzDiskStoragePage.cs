/*
 * Holds the disk-format wizard page for the NWz wizard in clone and deploy flows, and runs a
 * server-side provisioning check when one applies. The base page calls RunTests when the page is
 * shown and whenever a different format radio button becomes checked. RunTests picks a path from
 * the wizard's mode and deploy submode. The clone path builds a clone spec from the wizard's
 * output, the validator's placement and the page's selected Transform, then starts an asynchronous
 * check. The completion handler decides whether Next is enabled. Until that handler runs, Next
 * stays disabled.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.Design;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using VpxClient.VMMigration;
using VpxClient.VmTemplateOps;
using VirtualInfrastructure = global::QuabeVia;
using VpxClient.Common.Localization;

using VpxDebug = VpxClient.VpxDebug;

namespace VpxClient.VMConfig {
   public class NWzDiskStoragePage : DiskStoragePage {

      #region Controls

      private IContainer components;

      #endregion

      #region Constructors

      /// <summary>
      /// For VS WinForms Designer use ONLY.
      /// </summary>
      public NWzDiskStoragePage() {
         InitializeComponent();
      }

      /// <summary>
      /// The wizard passed in must be an NWz, because the cast below throws otherwise. Title,
      /// subtitle and table-of-contents strings are set after the base constructor, so they replace
      /// the ones the base page loaded.
      /// </summary>
      public NWzDiskStoragePage(TocWizard myBoss)
         : base(myBoss) {
         InitializeComponent();

         mNWz = (NWz)myBoss;

         mTitle = Resource.GetString("VMConfig.NWzDiskStoragePage.Title");
         mSubtitle = Resource.GetString("VMConfig.NWzDiskStoragePage.Subtitle");
         mTocEntry = Resource.GetString("VMConfig.NWzDiskStoragePage.TOCEntry");
         mPageContextID = "IDH_CLONE_VMT_DISK";
      }

      #endregion

      #region Overrides

      /// <summary>
      /// Called from the base page on activation and on format changes. Only Deploy and Clone modes
      /// can run a real check. Every other mode shows "not applicable" and enables Next right away.
      /// </summary>
      protected override void RunTests() {
         switch (mNWz.Mode) {
            case NWzModes.Deploy: {
                  RunDeployTests();
                  break;
               }
            case NWzModes.Clone: {
                  RunCloneTests();
                  break;
               }
            default: {
                  mUserControlCompatibility.ShowValidationNotApplicable();
                  mNWz.NextEnabled = true;
                  break;
               }
         }
      }

      /// <summary>
      /// The compatibility display is cleared first so results from an earlier run are not shown.
      /// Only the template-to-VM clone submode runs the provisioning check. Marking as VM,
      /// registering and unknown submodes all skip validation.
      /// </summary>
      private void RunDeployTests() {
         mUserControlCompatibility.Clear();

         switch (mNWz.DeploySubmode) {
            case NWzDeploySubmodes.MarkAsVm: {
                  mUserControlCompatibility.ShowValidationNotApplicable();
                  mNWz.NextEnabled = true;
                  break;
               }
            case NWzDeploySubmodes.CloneTemplToVm: {
                  RunCloneTests();
                  break;
               }
            case NWzDeploySubmodes.RegisterVm:
            default: {
                  mUserControlCompatibility.ShowValidationNotApplicable();
                  mNWz.NextEnabled = true;
                  break;
               }
         }
      }

      /// <summary>
      /// With no validator there is nothing to check, so Next is enabled. The first VM in the
      /// validator's array is the source used to build the spec.
      /// </summary>
      protected void RunCloneTests() {
         if (Validator != null) {
            Vmomi.VirtualMachine oldVM = Validator.VirtualMachineArray[0];

            Vmomi.Vm.CloneSpec cloneSpec = BuildCloneSpec(oldVM);

            // A check starts only when the spec targets a datastore or disk. If neither is set,
            // this method changes neither the display nor the Next state.
            if (cloneSpec.Location.Datastore != null || cloneSpec.Location.Disk != null) {
               // disable Next while the provisioning test runs
               mNWz.NextEnabled = false;

               mUserControlCompatibility.ShowValidating();

               // The handler is attached before CheckClone starts, and only the provisioning test
               // type is requested.
               Validator.ProvisioningCheckFinished1 += new MigrationValidator.ProvisioningCheckFinishedHandler(Validator_ProvisioningCheckFinished);
               Validator.CheckClone(mNWz.OutFolder, mNWz.OutTargetName, cloneSpec, new Vmomi.Vm.Check.TestType[]{Vmomi.Vm.Check.TestType.provisioning});
            }
         } else {
            mUserControlCompatibility.ShowValidationNotApplicable();
            mNWz.NextEnabled = true;
         }
      }

      #endregion

      /// <summary>
      /// The placement is resolved in order: the validator's host, then its resource pool, then the
      /// root resource pool of the validator's cluster in the VM's inventory. For example, if the
      /// user picked a cluster and no host or pool, Host and Pool are null, so the cluster node's
      /// root pool is used. The page's Transform is set last: null for leave, sparse for thin, flat
      /// for thick.
      /// </summary>
      private Vmomi.Vm.CloneSpec BuildCloneSpec(Vmomi.VirtualMachine vm) {
         // Overrides are applied to the object returned by ValueClone, not to the wizard's
         // OutCloneSpec field itself.
         Vmomi.Vm.CloneSpec clone = (Vmomi.Vm.CloneSpec)mNWz.OutCloneSpec.ValueClone();

         clone.Location.Host = Validator.HostSystem;
         if (clone.Location.Host == null) {
            clone.Location.Pool = Validator.ResourcePool;

            if (clone.Location.Pool == null) {
               VmomiSupport.ClusterNode clusterNode = (VmomiSupport.ClusterNode)vm.Service.Inventory.GetNode(Validator.Cluster);
               clone.Location.Pool = clusterNode.RootResourcePool.ManagedObject as Vmomi.ResourcePool;
            }
         }

         clone.Location.Transform = Transform;

         return clone;
      }

      /// <summary>
      /// The handler detaches itself first, so each started check is handled once. A permission
      /// error recorded by the validator counts as success. Otherwise CheckForErrors over the
      /// results decides, and a failed check shows the exception and results.
      /// </summary>
      void Validator_ProvisioningCheckFinished(object sender, MigrationValidator.ProvisioningCheckArgs e) {
         mNWz.MigrationValidator.ProvisioningCheckFinished -= new MigrationValidator.ProvisioningCheckFinishedHandler(Validator_ProvisioningCheckFinished);

         bool nextEnabled;
         // Permission check is done in the MigrationValidator. If permission error is the only error,
         // we want to Enable Next button so that we don't confuse user as they can't do anything.
         if (mNWz.MigrationValidator.CloneCheckPermissionError == true) {
            nextEnabled = true;
            mUserControlCompatibility.ShowValidationSucceeded();
         } else {
            nextEnabled = MigrationValidator.CheckForErrors(e.Results, 1);
            if (nextEnabled == true) {
               mUserControlCompatibility.ShowValidationSucceeded();
            } else {
               mUserControlCompatibility.ShowValidationResults(nextEnabled, e.Exception, e.Results);
            }
         }
         // Next is enabled or disabled here after the check completes.
         mNWz.NextEnabled = nextEnabled;
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzDiskStoragePage));
         this.SuspendLayout();
         //
         // NWzDiskStoragePage
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "NWzDiskStoragePage";
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      #region Accessors

      /// <summary>
      /// Handy reference to the NWz.
      /// </summary>
      private NWz mNWz;

      /// <summary>
      /// Reads the wizard's current validator on each access, so the page always uses whichever
      /// validator the wizard holds at the time.
      /// </summary>
      private VpxClient.VMMigration.MigrationValidator Validator {
         get {
            return mNWz.MigrationValidator;
         }
      }

      #endregion
   }
}
