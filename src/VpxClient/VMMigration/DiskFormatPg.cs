/*
 * Provides the disk-format page of the vApp clone wizard. When the page's tests run, it builds a
 * clone spec from the wizard's chosen storage, host and pool and the base page's Transform, and
 * asks a MigrationValidator to run a parameter check on it. The validator is supplied through the
 * write-only MigrationValidator property. Without a validator, or without both a target host and a
 * pool, the page reports validation as not applicable and lets the user continue. While a check
 * runs, Next stays disabled; the finish handler shows the results and enables Next only on
 * success.
 */
using System;
using QuabeVia;
using Vmomi;

using VmomiSupport;
using VpxClient.Common.Controls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.Voe.CloneVApp;
using VpxClientCommon.WizardFramework;
using QuabeVia.Utils;


namespace VpxClient.VMMigration
{
   public class DiskFormatPg : VmTemplateOps.DiskStoragePage
   {
      /// <summary>
      /// Stays null until the MigrationValidator setter is called; RunRelocateTests treats null as
      /// meaning there is no check to run.
      /// </summary>
      private MigrationValidator mValidator = null;

      private CloneVAppWizard mParentWizard;

      private System.ComponentModel.IContainer components = null;

      public DiskFormatPg(TocWizard myBoss) : base(myBoss)
      {
         InitializeComponent();
         // The owning wizard must be a CloneVAppWizard; any other TocWizard makes this cast throw
         // InvalidCastException.
         mParentWizard = (CloneVAppWizard)myBoss;
         mValidator = null;
         staticLabelSelectFormat.Text = Resource.GetString("CSW.LabelSelectProvisioningType");
         mPageContextID = "IDH_VSERVICE_CLONE_DISKFORMAT";
      }

      /// <summary>
      /// Write-only, and must be set before the tests run for any check to take place.
      /// </summary>
      public MigrationValidator MigrationValidator
      {
         set
         {
            mValidator = value;
         }
      }
      /// <summary>
      /// Runs the check under a wait cursor; the result arrives later through
      /// mValidator_ProvisioningCheckFinished.
      /// </summary>
      protected override void RunTests()
      {
         using (new HourglassCursor())
         {
            RunRelocateTests();
         }
      }
      private void RunRelocateTests()
      {
         if (mValidator == null ||
            ((mParentWizard.TargetHostSystem == null) &&
            (mParentWizard.TargetResourcePool == null)))
         {
            mUserControlCompatibility.ShowValidationNotApplicable();
            mWizard.NextEnabled = true;
            return;
         }

         // Next stays disabled until the finish handler decides from the check's outcome.
         mWizard.NextEnabled = false;

         mUserControlCompatibility.ShowValidating();

         mValidator.ProvisioningCheckFinished1 += mValidator_ProvisioningCheckFinished;

         // The first VM of the validator's array only supplies the service the check is sent
         // through. If it is not a Vmomi.VirtualMachine, the cast gives null and the next line
         // throws.
         Vmomi.VirtualMachine aVm = mValidator.VirtualMachineArray.GetElement(0) as Vmomi.VirtualMachine;

         VcService service = aVm.Service as VcService;
         Vmomi.Vm.CloneSpec cloneSpec = BuildCloneSpec();
         Vmomi.Vm.Check.TestType[] tests = new Vmomi.Vm.Check.TestType[]
         {
            Vmomi.Vm.Check.TestType.parameterTest
         };

         // check for vm to sps
         if (mParentWizard.TargetStorage.Entity is Vmomi.StoragePod)
         {
             // A storage-pod target is checked together with the wizard's storage map; a plain
             // datastore target goes through CheckCloneForVAppVMs instead.
             mValidator.CheckCloneForVAppVMsToStoragePod(
                 service, mParentWizard.TargetFolder, cloneSpec, mParentWizard.StorageMap, tests);
         }
         else
         {
             // check for vm to datastore
             mValidator.CheckCloneForVAppVMs(
                                       service, mParentWizard.TargetFolder, cloneSpec, tests);
         }
      }

      /// <summary>
      /// With a pinned host, that host is used directly. Otherwise the first host mounting the
      /// target datastore is chosen that is out of maintenance mode, not exiting standby and a
      /// child of the target cluster node. If no host qualifies, Host is left unset.
      /// </summary>
      private Vmomi.Vm.CloneSpec BuildCloneSpec()
      {
         Vmomi.Vm.CloneSpec cloneSpec = new Vmomi.Vm.CloneSpec();
         cloneSpec.Location = new Vmomi.Vm.RelocateSpec();
         cloneSpec.Location.Datastore = mParentWizard.TargetStorage.Entity as Vmomi.Datastore;

         if (mParentWizard.TargetHostSystem == null)
         {
            DatastoreNode targetDatastore = null;
            // Datastore is null when the chosen storage is not a Datastore, for example a storage
            // pod. The first storage-map entry's location is then used, so StorageMap must hold at
            // least one entry.
            if (cloneSpec.Location.Datastore == null)
            {
               targetDatastore = mParentWizard.StorageMap[0].Location.Service.Inventory.GetNode<DatastoreNode>(mParentWizard.StorageMap[0].Location);
            }
            else
            {
               targetDatastore = cloneSpec.Location.Datastore.Service.Inventory.GetNode<DatastoreNode>(cloneSpec.Location.Datastore);
            }
            foreach (Vmomi.Datastore.HostMount dHosts in targetDatastore.Hosts)
            {
               Vmomi.HostSystem target = dHosts.Key;
               bool inMaintMode = false;
               try
               {
                  Vmomi.Host.Summary hostSummary = target.GetSummary();
                  // inMaintMode ends up true when the host is usable: not in maintenance mode, and
                  // with a standby state other than exitInProgress.
                  inMaintMode = !hostSummary.Runtime.InMaintenanceMode && 
                                hostSummary.Runtime.StandbyMode != TypeOps.ServerGivenEnumName(
                                                                            Vmomi.HostSystem.StandbyMode.exitInProgress);
               }
               catch (Exception exception)
               {
                   // A host whose summary cannot be read is logged and skipped, because
                   // inMaintMode stays false.
                   QuabeVia.Utils.Log.Trace(exception);
               }
               // use the host if it is not in maintenance mode and is not leaving standby mode
               if (inMaintMode)
               {
                  HostSystemNode node = target.Service.Inventory.GetNode<HostSystemNode>(target);
                  ComputeResource target_resource = mParentWizard.TargetComputeResource;
                  ClusterNode targetClusterNode = target_resource.Service.Inventory.GetNode<ClusterNode>(target_resource);
                  // computeresource must be a cluster
                  if (targetClusterNode.childNodes.Contains(node))
                  {
                     cloneSpec.Location.Host = target;
                     break;
                  }
               }
            }
         }
         else
         {
            cloneSpec.Location.Host = mParentWizard.TargetHostSystem;
         }
         // Pool and Transform are set whichever host branch ran.
         cloneSpec.Location.Pool = mParentWizard.TargetResourcePool;

         cloneSpec.Location.Transform = Transform;

         return cloneSpec;
      }

      /// <summary>
      /// Shows the validator's outcome in the compatibility control and enables Next only when
      /// e.Succeeded is true.
      /// </summary>
      private void mValidator_ProvisioningCheckFinished(object sender,
                                                        MigrationValidator.ProvisioningCheckArgs e)
      {
         mValidator.ProvisioningCheckFinished -= mValidator_ProvisioningCheckFinished;
         mUserControlCompatibility.ShowValidationResults(e.Succeeded,
                                                         e.Exception,
                                                         e.Results);
         mWizard.NextEnabled = e.Succeeded;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiskFormatPg));
         this.SuspendLayout();
         // 
         // DiskFormatPg
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "DiskFormatPg";
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
