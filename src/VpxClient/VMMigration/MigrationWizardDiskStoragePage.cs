using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using QuabeVia;
using VmomiSupport;


using Vmomi;
using VpxClient.Common;

using VpxClient.Common.Localization;

namespace VpxClient.VMMigration
{
   /// <summary>
   /// Summary description for MigrationWizardDiskStoragePage.
   /// </summary>
   public class MigrationWizardDiskStoragePage : VpxClient.VmTemplateOps.DiskStoragePage {

      private MigrationValidator mValidator;
      private System.ComponentModel.IContainer components;

      public MigrationValidator MigrationValidator {
         set{
            mValidator = value;
         }
      }

      public MigrationWizardDiskStoragePage (VpxClientCommon.WizardFramework.TocWizard myBoss) : base(myBoss) {
         InitializeComponent ();
         mTitle = Resource.GetString("VMMigration.MigrationWizardDiskStoragePage.Title");
         mSubtitle = Resource.GetString("VMMigration.MigrationWizardDiskStoragePage.Subtitle");
         mTocEntry = Resource.GetString("VMMigration.MigrationWizardDiskStoragePage.TOCEntry");
         mPageContextID = "IDH_CLONE_VMT_DISK";
      }
	
      /// <summary>
      /// This page runs only the relocate checks and does not add to the base page's tests.
      /// </summary>
      protected override void RunTests () {
         RunRelocateTests ();
      }

      private void RunRelocateTests () {
         // If there is no validator, or no destination host or pool, there is nothing to check
         // against. The page then shows "not applicable" and leaves Next enabled.
         if (mValidator == null ||
            (mValidator.HostSystem == null && mValidator.ResourcePool == null)) {
            //there is no destination to check
            mUserControlCompatibility.ShowValidationNotApplicable();
            mWizard.NextEnabled = true;
            return;
         }

         // Next stays disabled until the check reports back. The handler then sets Next from the
         // result.
         mWizard.NextEnabled = false; //wait until results are back
         mUserControlCompatibility.ShowValidating();

         // The handler is attached before the check starts, so a result can never arrive with no
         // listener.
         this.mValidator.ProvisioningCheckFinished1 += new MigrationValidator.ProvisioningCheckFinishedHandler(mValidator_ProvisioningCheckFinished);
         // Only datastore tests are requested here. Source and host tests are run on the host
         // page.
         this.mValidator.CheckRelocate(BuildRelocateSpecs(),
                                       new Vmomi.Vm.Check.TestType[] { Vmomi.Vm.Check.TestType.datastoreTests });
      }

      /// <summary>
      /// In the Datacenter migration case, all the VM's will be desintation to a specific host/resource pool.
      /// In the future, if we allow drag and drop for multiple VMs, we can specify a spec for each.
      /// </summary>
      private Vmomi.Vm.RelocateSpecArray BuildRelocateSpecs () {
         // One spec per VM. Every spec shares the validator's pool and host, and only disk and
         // datastore differ per VM. An empty VM array gives an empty spec array.
         Vmomi.VirtualMachineArray vms = mValidator.VirtualMachineArray;
         Vmomi.Vm.RelocateSpecArray specs = new Vmomi.Vm.RelocateSpecArray(vms.Count);
         foreach (Vmomi.VirtualMachine vm in vms) {
            Vmomi.Vm.RelocateSpec spec = new Vmomi.Vm.RelocateSpec();
            spec.Pool = mValidator.ResourcePool;
            spec.Host = mValidator.HostSystem;
            spec.Disk = mValidator.GetDisk(vm);
            spec.Datastore = mValidator.GetDatastore(vm);
            spec.Transform = Transform;
            specs.Append(spec);
         }
         return specs;
      }

      private void mValidator_ProvisioningCheckFinished (object sender, MigrationValidator.ProvisioningCheckArgs e) {
         this.mValidator.ProvisioningCheckFinished -= new MigrationValidator.ProvisioningCheckFinishedHandler(mValidator_ProvisioningCheckFinished);
         mUserControlCompatibility.ShowValidationResults(e.Succeeded, e.Exception, e.Results);
         // Next is enabled only when the check succeeded. A failed check or an exception leaves it
         // disabled.
         mWizard.NextEnabled = e.Succeeded;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose (bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent () {
         components = new System.ComponentModel.Container();
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Text = "MigrationWizardDiskStoragePage";
      }
      #endregion
   }
}
