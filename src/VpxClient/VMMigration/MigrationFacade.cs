/*
 * Drives moving a set of virtual machines from the client UI. The public entry points
 * MigrateOrRelocate, MigrateVmsToHostSystem and RelocateDatastore store the selection and targets
 * in fields that a MigrationValidator also sees. They stop with a message on fault-tolerance,
 * host-state, power-state or FT-cluster checks, then either start a validator check or open the
 * migration wizard directly. When a check ends, the validator's ProvisioningCheckFinished event
 * shows errors or warnings and then opens the wizard. RunMigrationWizard turns the wizard's output
 * for each VM into a migrate, relocate or Storage DRS request and counts submissions so the shared
 * TaskBatch is told when adding is done.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;

using VpxClient.StoragePBM;

using VpxClientCommon.Util;

namespace VpxClient.VMMigration
{
   /// <summary>
   /// Summary description for MigrationFacade.
   /// </summary>
   internal class MigrationFacade
   {
      /// <summary>
      /// Set by CheckPowerStates from the first VM: true when it is powered on. Powered-on
      /// selections take the migrate checks and wizard mode, powered-off ones the relocate path.
      /// </summary>
      private bool                    mMigrate;
      /// <summary>
      /// Set to true only by MigrateVmsToHostSystem; it makes RunMigrationWizard pre-select
      /// mHostSystem in the wizard.
      /// </summary>
      private bool                    mSkipHost = false;

      /// <summary>
      /// The selection and targets are kept in fields because OnProvisioningCheckFinished and
      /// RunMigrationWizard read them after the validator's event, not through parameters.
      /// </summary>
      private Vmomi.VirtualMachineArray mVirtualMachineArray;
      private Vmomi.ComputeResource   mComputeResource;
      private Vmomi.ResourcePool          mResourcePool;
      private Vmomi.HostSystem            mHostSystem;
      private Vmomi.Datastore             mDatastore;

      /// <summary>
      /// Created in the constructor. Its properties mirror the target fields, and its
      /// ProvisioningCheckFinished event continues the flow into the wizard.
      /// </summary>
      private MigrationValidator      mValidator;

      //We need to know how many tasks there are to submit
      //(for better synchronization)
      private int mTasksLeftToSubmit = 0;
      /// <summary>
      /// Must run before the first UpdateTasksCounter of a batch; RunMigrationWizard sets it to the
      /// number of VMs, one decrement being expected per VM.
      /// </summary>
      private void
      InitTasksCounter( int /*in*/ tasksToSubmit )
      {
         mTasksLeftToSubmit = tasksToSubmit;
      }
      /// <summary>
      /// Each VM branch in RunMigrationWizard leads to one call. Example: with 3 VMs the counter
      /// goes 3, 2, 1, 0, and the call that reaches 0 calls DoneAddingTasks if its signal is true.
      /// A call with signal false that reaches 0 does not call it.
      /// </summary>
      private void
      UpdateTasksCounter( TaskBatch batch,
                          bool /*in*/ signal )
      {
         mTasksLeftToSubmit--;
         VpxDebug.Log.Trace( "UPDATE TASKS COUNTER: " + mTasksLeftToSubmit +
                             " tasks left to submit." );
         if(   0 == mTasksLeftToSubmit )
         {
            if( signal )
            {
               VpxDebug.Log.Trace( "UPDATE TASKS COUNTER: done adding tasks.");
               batch.DoneAddingTasks();
            }
         }
         return;
      }
      /// <summary>
      /// Subscribing here lets every CheckMigrate or CheckRelocate started by this instance end in
      /// OnProvisioningCheckFinished.
      /// </summary>
      public MigrationFacade()
      {
         mValidator = new MigrationValidator();
         mValidator.ProvisioningCheckFinished +=
            new MigrationValidator.ProvisioningCheckFinishedHandler(
               this.OnProvisioningCheckFinished );
      }

      /// <summary>
      /// Runs the checks in order, and each failing check shows its own message and returns. Any
      /// exception is shown in a dialog instead of propagating. On success it starts a validator
      /// check, whose event later opens the wizard, or opens the wizard directly.
      /// </summary>
      public void
      MigrateOrRelocate( Vmomi.VirtualMachineArray virtualMachineArray,
                         Vmomi.ComputeResource computeResource,
                         Vmomi.ResourcePool resourcePool )
      {
         // The pool may be null; in that case a pool may be chosen below for the validator only.
         mValidator.ResourcePool = mResourcePool = resourcePool;
         mComputeResource = computeResource;
         try
         {
            // CheckVmMigration may remove FT VMs from the caller's array, so the array is stored
            // only after it returns.
            if(   !CheckVmMigration( virtualMachineArray ))
            {
               return;
            }
            mValidator.VirtualMachineArray = mVirtualMachineArray = virtualMachineArray;
            // The host is looked up only when none is set, so the explicit host from
            // MigrateVmsToHostSystem is kept. For a cluster, LookupHostSystem returns null.
            if( null == mHostSystem )
            {
               mValidator.HostSystem = mHostSystem = LookupHostSystem( computeResource );
            }
            // Host state is checked only when there is a single host; clusters skip it.
            if( null != mHostSystem  &&  !CheckHostState() )
            {
               return;
            }
            // When no pool was given and any VM sits under a different compute resource than the
            // target host, the validator gets the host's root pool. Example: a VM in cluster A
            // moving to a host in cluster B sets needResourcePool. Only mValidator.ResourcePool
            // changes; mResourcePool, which the wizard receives, stays null.
            if(   null != mHostSystem  &&  null == mResourcePool )
            {
               bool needResourcePool = false;
               VmomiSupport.InventoryData inventory = mHostSystem.Service.Inventory;
               foreach( Vmomi.VirtualMachine vm in mVirtualMachineArray )
               {
                  if(   inventory.ComputeResourceFor[vm]  !=  inventory.ComputeResourceFor[mHostSystem] )
                  {
                     needResourcePool = true;
                     break;
                  }
               }
               if( needResourcePool )
               {
                  mValidator.ResourcePool = LookupResourcePool( mHostSystem );
                  VpxDebug.Assert( null != mValidator.ResourcePool, "A host system should always have a resource pool");
               }
            }
            // Giving the validator the cluster lets the branch below run migrate checks without a
            // single host.
            if( computeResource is Vmomi.ClusterComputeResource )
               mValidator.Cluster = computeResource as Vmomi.ClusterComputeResource;

            // Also sets mMigrate, which selects the branches below.
            if( !CheckPowerStates() )
            {
               return;
            }
            // The as cast yields null when computeResource is a standalone compute resource rather
            // than a cluster.
            if( null != computeResource  &&
                !VpxClient.Common.Util.Helper.CheckMigrationOutOfFTCluster(computeResource as Vmomi.ClusterComputeResource,mVirtualMachineArray ))
            {
               return;
            }
            // For powered-on VMs: a hot upgrade on a known host runs the checks without datastore
            // tests; otherwise a host or cluster target runs the full migrate checks; with
            // neither, the wizard opens with no check.
            if( mMigrate )
            {
               if(  null != mHostSystem  &&
                    mValidator.IsHotUpgrade() )
               {
                  mValidator.CheckRelocate( new Vmomi.Vm.Check.TestType[]
                                                { Vmomi.Vm.Check.TestType.sourceTests,
                                                  Vmomi.Vm.Check.TestType.hostTests,
                                                  Vmomi.Vm.Check.TestType.resourcePoolTests } );
               }
               else if( null != mHostSystem  ||  null != mValidator.Cluster )
               {
                  Vmomi.Vm.Check.TestType[] tests = new Vmomi.Vm.Check.TestType[]
                     { Vmomi.Vm.Check.TestType.sourceTests,
                        Vmomi.Vm.Check.TestType.hostTests,
                        Vmomi.Vm.Check.TestType.datastoreTests,
                        Vmomi.Vm.Check.TestType.resourcePoolTests };
                  mValidator.CheckMigrate( tests );
               }
               else
               {
                  RunMigrationWizard();
               }
            }
            else if( null != mHostSystem )
            {
               Vmomi.Vm.Check.TestType[] tests = new Vmomi.Vm.Check.TestType[]
                  { Vmomi.Vm.Check.TestType.sourceTests,
                     Vmomi.Vm.Check.TestType.hostTests,
                     Vmomi.Vm.Check.TestType.resourcePoolTests };
               mValidator.CheckRelocate( tests );
            }
            else
            {
               RunMigrationWizard();
            }
         }
         catch( Exception e )
         {
            // Covers exceptions from every step above, including CheckHostState when it finds no
            // host.
            VpxClientCommon.Util.Dialogs.ShowException( e );
         }
      }

      /// <summary>
      /// Datastore-only path: no host or pool is set here. Powered-on VMs are checked with one spec
      /// per VM naming the destination. Powered-off VMs open the wizard, which receives mDatastore
      /// through Initialize. Unlike MigrateOrRelocate, exceptions are not caught here.
      /// </summary>
      public void
      RelocateDatastore( Vmomi.VirtualMachineArray virtualMachines,
                         Vmomi.Datastore destinationDatastore )
      {
         VpxDebug.Assert( null != destinationDatastore,
                          "unspecified destination datastore" );
         mDatastore = destinationDatastore;
         if(   !CheckVmMigration( virtualMachines ))
         {
            return;
         }
         mValidator.VirtualMachineArray = mVirtualMachineArray = virtualMachines;

         if( !CheckPowerStates() )
         {
            return;
         }

         if( mMigrate )
         {
            mValidator.CheckRelocate( BuildRelocateSpecs(),
                                      new Vmomi.Vm.Check.TestType[]
                                        { Vmomi.Vm.Check.TestType.sourceTests,
                                          Vmomi.Vm.Check.TestType.hostTests,
                                          Vmomi.Vm.Check.TestType.datastoreTests } );
         }
         else
         {
            RunMigrationWizard();
         }
      }

      /// <summary>
      /// Builds one spec per VM, in array order, with only Datastore set. Example: 2 VMs give 2
      /// specs, both pointing at mDatastore.
      /// </summary>
      private Vmomi.Vm.RelocateSpecArray
      BuildRelocateSpecs()
      {
         VpxDebug.Assert( null != mDatastore );

         Vmomi.Vm.RelocateSpecArray relocateSpecs =
            new Vmomi.Vm.RelocateSpecArray( mVirtualMachineArray.Count );
         foreach( Vmomi.VirtualMachine vm in mVirtualMachineArray )
         {
            Vmomi.Vm.RelocateSpec relocateSpec = new Vmomi.Vm.RelocateSpec();
            relocateSpec.Datastore = mDatastore;
            relocateSpecs.Append( relocateSpec );
         }
         return relocateSpecs;
      }

      /// <summary>
      /// Entry point for a known destination host. The compute resource comes from the host's
      /// inventory. A null host returns without any message.
      /// </summary>
      public void
      MigrateVmsToHostSystem(   Vmomi.VirtualMachineArray virtualMachineArray,
                                Vmomi.HostSystem hostSystem,
                                Vmomi.ResourcePool resourcePool )
      {
         //No HostSystem? Nothing to do
         if( null == hostSystem )
         {
            return;
         }
         mValidator.VirtualMachineArray = mVirtualMachineArray = virtualMachineArray;
         mValidator.ResourcePool = mResourcePool = resourcePool;
         mComputeResource = hostSystem.Service.Inventory.ComputeResourceFor[ hostSystem ];
         mValidator.HostSystem = mHostSystem = hostSystem;
         try
         {
            // The host is checked here and checked again inside MigrateOrRelocate, because
            // mHostSystem is already set.
            if( CheckHostState() )
            {
               // Makes the wizard pre-select this host in RunMigrationWizard.
               mSkipHost = true;
               MigrateOrRelocate( virtualMachineArray,
                                  mComputeResource,
                                  resourcePool );
            }
         }
         catch( Exception e )
         {
            VpxClientCommon.Util.Dialogs.ShowException( e );
         }
      }

      /// <summary>
      /// Reads connection and maintenance state from the cached inventory node, not from the
      /// server. A disconnected host or one in maintenance mode shows an info message and returns
      /// false. A missing host throws, and the callers' catch blocks show it.
      /// </summary>
      private bool
      CheckHostState()
      {
         if( null == mHostSystem )
         {
            throw new ApplicationException( "mHostSystem is null" );
         }

         HostSystemNode hostNode =
            (HostSystemNode)mHostSystem.Service.Inventory.GetNode( mHostSystem );
         bool connected = Vmomi.HostSystem.ConnectionState.connected == hostNode.ConnectionState;
         if( !connected )
         {
            String msg = VpxClient.Common.Localization.Resource.GetString( "VMMigration.MigrationWizardDest.HostDisconnected" );
            VpxClientCommon.Util.Dialogs.ShowInfo( msg );
            return false;
         }
         if( hostNode.InMaintenanceMode )
         {
            String msg = VpxClient.Common.Localization.Resource.GetString( "VMMigration.MigrationWizardDest.HostInMaintenanceMode" );
            VpxClientCommon.Util.Dialogs.ShowInfo( msg );
            return false;
         }
         return true;
      }

      /// <summary>
      /// The one-way-upgrade check runs first, even when the check failed. A failure shows the
      /// error form and stops. Warnings show a dialog, and only a Yes answer continues. Otherwise
      /// the wizard opens.
      /// </summary>
      private void
      OnProvisioningCheckFinished( object sender, MigrationValidator.ProvisioningCheckArgs e )
      {
         mValidator.CheckAndWarnOneWayUpgrade();

         bool succeeded = e.Succeeded;
         if( !succeeded )
         {
            using( FormMigrationErrors errorForm =
                      new FormMigrationErrors( e.Results,
                                               e.Exception ))
            {
               // Owning the dialog by the application's main form keeps it modal over that window.
               errorForm.Owner = (Form)VpxClient.Common.Globals.TheApp;
               errorForm.ShowDialog();
            }
            return;
         }

         if(   succeeded  &&
               mValidator.WarningsPresent( e.Results ))
         {
            using( FormMigrationWarnings warningsForm = new FormMigrationWarnings() )
            {
               warningsForm.mResultArray = e.Results;
               DialogResult result = warningsForm.ShowDialog();
               if( DialogResult.Yes != result )
               {
                  return;
               }
            }
         }

         RunMigrationWizard();
      }

      /// <summary>
      /// The first VM sets the expected power state and mMigrate; every VM must match it. Example:
      /// [on, off] sets mMigrate true, then fails on the second VM with an error. An empty array
      /// leaves mMigrate false and returns true. mMigrate is set before the loop, so it is set even
      /// when false is returned.
      /// </summary>
      private bool
      CheckPowerStates()
      {
         bool powered = false;
         if(   null != mVirtualMachineArray  &&
               0 < mVirtualMachineArray.Count )
         {
            powered = IsVirtualMachinePowered( mVirtualMachineArray[0] );
         }
         mMigrate = powered;
         foreach( Vmomi.VirtualMachine virtualMachine in mVirtualMachineArray )
         {
            if( IsVirtualMachinePowered( virtualMachine ) != powered )
            {
               Dialogs.ShowError(
                     VpxClient.Common.Localization.Resource.GetString( "Common.Util.MigrateError" ),
                     VpxClient.Common.Localization.Resource.GetString( "Common.Util.MigrateErrorCaption" ) );
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Only poweredOn counts; any other state, a null VM or a VM with no inventory node gives
      /// false.
      /// </summary>
      private static bool
      IsVirtualMachinePowered( Vmomi.VirtualMachine virtualMachine )
      {
         bool poweredOn = false;
         if( null != virtualMachine )
         {
            VirtualMachineNode node =
               virtualMachine.Service.Inventory.GetNode<VirtualMachineNode>( virtualMachine );
            if(   null != node  &&
                  Vmomi.VirtualMachine.PowerState.poweredOn == node.PowerState )
            {
               poweredOn = true;
            }
         }
         return poweredOn;
      }

      /// <summary>
      /// Shows the wizard; if it is cancelled, nothing is submitted. Otherwise each VM gets one
      /// branch of the chain below, and every branch updates the task counter once. The wizard's
      /// service context comes from the first VM, so the array must hold at least one VM.
      /// </summary>
      private void
      RunMigrationWizard()
      {
         Vmomi.HostSystem wizardHost;
         Vmomi.ResourcePool wizardResourcePool;
         Vmomi.VirtualMachine.MovePriority movePriority;
         Vmomi.ManagedEntity wizardVmxStorage;
         DiskFileLocatorArray wizardDiskLocatorArray;
         Vmomi.ManagedEntity wizardStorage;
         // Nothing assigns this, so every SubmitMigrateTask call receives null for the power
         // state.
         System.Nullable<Vmomi.VirtualMachine.PowerState> wizardPowerState = null;
         VirtualDiskTaskTrackerSpec vDiskTrackerSpecForMigrate;
         Vmomi.Cluster.RecommendationArray recommendations = null;
         bool datastoreRelocateDone = false;

         using(MigrationWizard migrationWizard = new MigrationWizard())
         {
             migrationWizard.VimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl()
             {
                 Service = (this.mVirtualMachineArray[0] as Vmomi.VirtualMachine).Service
             };
            
            migrationWizard.Initialize( mVirtualMachineArray,
                                        mComputeResource,
                                        mResourcePool,
                                        mDatastore );
            
            // Pre-selects the host only on the MigrateVmsToHostSystem path.
            if( mSkipHost  &&  null != mHostSystem )
            {
               migrationWizard.SetHost( mHostSystem );
            }
            migrationWizard.Migrate = mMigrate;
            bool ok = migrationWizard.Run( (Form)VpxClient.Common.Globals.TheApp );
            if( !ok )
            {
               return;
            }

            // One batch collects the tasks of all VMs under a common error title.
            TaskBatch batch = new TaskBatch();
            batch.Title = VpxClient.Common.Strings.TaskErrorTitle_Migrate;
            // Counts every VM. A VM that matches none of the three branches below, because
            // datastoreRelocateDone is set, decrements the counter without adding a task.
            InitTasksCounter( mVirtualMachineArray.Count );
            foreach( Vmomi.VirtualMachine virtualMachine in mVirtualMachineArray )
            {
               migrationWizard.GetWizardOutput( virtualMachine,
                                                out wizardHost,
                                                out wizardResourcePool,
                                                out wizardVmxStorage,
                                                out wizardDiskLocatorArray,
                                                out wizardStorage,
                                                out movePriority,
                                                out recommendations,
                                                out datastoreRelocateDone,
                                                out vDiskTrackerSpecForMigrate );

               // The validator's host follows the wizard's choice for this VM, so IsHotUpgrade
               // below tests that host.
               mValidator.HostSystem = wizardHost;
               // A pool equal to the VM's current pool is cleared to null, so the request does not
               // name the pool the VM is already in.
               if(   null != wizardResourcePool  &&
                     wizardResourcePool == virtualMachine.Service.Inventory.Topology.ResourcePoolOf( virtualMachine ))
               {
                  wizardResourcePool = null;
               }
               // The order of branches decides the operation. A powered-on, non-hot-upgrade,
               // Host-type move uses Migrate. Otherwise Storage DRS recommendations are applied if
               // present. Otherwise Relocate is used unless the wizard reports the datastore
               // relocation as already done.
               if(    mMigrate  &&
                     !mValidator.IsHotUpgrade()  &&
                     MigrationWizard.MigrationType.Host == migrationWizard.SelectedMigrationType)
               {
                  // Use Host options
                  SubmitMigrateTask( batch,
                                     virtualMachine,
                                     wizardResourcePool,
                                     wizardHost,
                                     movePriority,
                                     wizardPowerState,
                                     vDiskTrackerSpecForMigrate );
               }
               else if( null != recommendations  &&  0 < recommendations.Count )
               {
                  // SDRS recommendation
                  SubmitDRSRecommendationTask( batch,
                                               virtualMachine,
                                               recommendations,
                                               vDiskTrackerSpecForMigrate );
               }
               else if( !datastoreRelocateDone )
               {
                  // Datastore relocation or Upgrade
                  SubmitRelocateTask( batch,
                                      virtualMachine,
                                      wizardResourcePool,
                                      wizardHost,
                                      wizardVmxStorage,
                                      wizardDiskLocatorArray,
                                      wizardStorage,
                                      movePriority,
                                      vDiskTrackerSpecForMigrate,
                                      migrationWizard.IsAdvancedMode );
               }
               else
               {
                  // No task is added for this VM, but the counter still drops so the batch can
                  // reach zero.
                  UpdateTasksCounter( batch, true );
               }
            }
         }
      }

      /// <summary>
      /// For multi-VM selections, removes FT primary and secondary VMs from the caller's array
      /// itself, shows one warning, and returns false only if no VM remains. A single VM passes
      /// even when it is FT.
      /// </summary>
      private bool CheckVmMigration(Vmomi.VirtualMachineArray vmArray)
      {
          bool returnResult = true;
          bool vmRemoved = false;

          if(vmArray.Count > 1)// Only allow single VM if it is FT
          {
              for (int i = 0; i < vmArray.Count; i++)
              {
                  if (VmHelper.IsPrimaryVm(vmArray[i]) || VmHelper.IsSecondaryVm(vmArray[i]))
                  {
                      vmArray.Remove(vmArray[i]);
                      // Remove shifts later elements down, so stepping back re-reads the same
                      // index. Example: for [A(FT), B], A is removed at i=0, i becomes -1 and then
                      // 0, and B is checked.
                      i--;
                      vmRemoved = true;
                  }
              }
              if (vmRemoved)
              {
                  Dialogs.ShowWarning(
                         VpxClient.Common.Localization.Resource.GetString("VMMigration.MigrationWizardSrcVM.FtMigrate"),
                         VpxClient.Common.Localization.Resource.GetString("VMMigration.MigrateWarningCaption"),
                             MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                  if (vmArray.Count == 0)
                  {
                     returnResult = false;
                  }
              }
          }
          return returnResult;
      }

      /// <summary>
      /// Fetches the VM config first, because the disk tracker needs it to finalize. Migrate is
      /// issued inside the callback, and its task is added to the batch and counted before storage
      /// policy handling uses it. A config error shows a message, and no task is added.
      /// </summary>
      private void
      SubmitMigrateTask(TaskBatch batch,
                        Vmomi.VirtualMachine virtualMachine,
                        Vmomi.ResourcePool resourcePool,
                        Vmomi.HostSystem hostSystem,
                        Vmomi.VirtualMachine.MovePriority movePriority,
                        System.Nullable<Vmomi.VirtualMachine.PowerState> powerStateOptional,
                        VirtualDiskTaskTrackerSpec vDiskTrackerSpec)
      {
         if (vDiskTrackerSpec != null)
         {
            vDiskTrackerSpec.VirtualMachine = virtualMachine;
         }
         virtualMachine.GetConfig( delegate( PropertyInvocation pi )
                                          {
                                             if( null != pi.Error )
                                             {
                                                     Dialogs.ShowError( pi.Error.Message );
                                                return;
                                             }
                                             Vmomi.Task task =
                                                virtualMachine.Migrate( resourcePool,
                                                                        hostSystem,
                                                                        movePriority,
                                                                        powerStateOptional );
                                             batch.AddTask(virtualMachine, task);
                                             UpdateTasksCounter(batch, true);
                                             if (vDiskTrackerSpec != null)
                                             {
                                                 Vmomi.Vm.ConfigInfo configInfo = pi.ReturnValue as Vmomi.Vm.ConfigInfo;
                                                 vDiskTrackerSpec.Finalize(configInfo);
                                                 StoragePbmUtil.HandleStoragePbmConfiguration(task, vDiskTrackerSpec);
                                             }
                                             return;
                                          } );
      }

      /// <summary>
      /// Builds a relocate spec from the wizard's pool, host, VM file storage and per-disk storage,
      /// then issues Relocate the same way SubmitMigrateTask issues Migrate.
      /// </summary>
      private void
      SubmitRelocateTask( TaskBatch batch,
                          Vmomi.VirtualMachine virtualMachine,
                          Vmomi.ResourcePool resourcePool,
                          Vmomi.HostSystem hostSystem,
                          Vmomi.ManagedEntity vmxStorage,
                          DiskFileLocatorArray diskLocatorArray,
                          Vmomi.ManagedEntity selectedStorage,
                          Vmomi.VirtualMachine.MovePriority movePriority,
                          VirtualDiskTaskTrackerSpec vDiskTrackerSpec,
                          bool isAdvancedMode)
      {
         Vmomi.Vm.RelocateSpec spec = new Vmomi.Vm.RelocateSpec();
         spec.Pool = resourcePool;
         spec.Host = hostSystem;
         // apply vm storage placement choice (if provided)
         spec.Datastore = vmxStorage as Vmomi.Datastore;

         // build disk locator array out of disk locator file objects and assign it
         // to relocate spec (if provided)
         //
         // NOTE: we need this filter, since in the case of moving from storage
         //       locations (even same ones), we need to re-target all drives
         //       Otherwise, if user did not assign a particular drive, no task is being
         //       produced to relocate an FCD residing on VC mobs...
         // apply disk placment to the desired storage
         if( null != diskLocatorArray)
         {
            foreach(DiskFileLocator diskFileLocator in diskLocatorArray)
            {
               // Advanced mode places each disk on its own chosen storage; otherwise every disk
               // goes to the single selected storage. A storage that is not a Datastore yields
               // null here, and FixDiskLocators then drops that locator.
               if (isAdvancedMode)
               {
                  diskFileLocator.DiskLocator.Datastore = diskFileLocator.Storage.Entity as Vmomi.Datastore;
               }
               else
               {
                  diskFileLocator.DiskLocator.Datastore = selectedStorage as Vmomi.Datastore;
               }
            }
            spec.Disk = diskLocatorArray.GetDiskLocators();
         }
         // Removes locators left with no datastore, so only disks with a concrete destination are
         // sent.
         FixDiskLocators( spec );

         //append pbm management data to the relocate spec if pbm is enabled
         if (vDiskTrackerSpec != null)
         {
            vDiskTrackerSpec.VirtualMachine = virtualMachine;
         }
         virtualMachine.GetConfig( delegate( PropertyInvocation pi )
                                          {
                                             if( null != pi.Error )
                                             {
                                                   Dialogs.ShowError( pi.Error.Message );
                                                return;
                                             }
                                             Vmomi.Task task =
                                                virtualMachine.Relocate(spec, movePriority);
                                             batch.AddTask(virtualMachine, task);
                                             UpdateTasksCounter(batch, true);
                                             if (vDiskTrackerSpec != null)
                                             {
                                                 Vmomi.Vm.ConfigInfo configInfo = pi.ReturnValue as Vmomi.Vm.ConfigInfo;
                                                 vDiskTrackerSpec.Finalize(configInfo);
                                                 StoragePbmUtil.HandleStoragePbmConfiguration(task, vDiskTrackerSpec);
                                             }
                                             return;
                                          } );
      }

      /// <summary>
      /// Applies Storage DRS recommendations directly instead of adding a task to the batch. The
      /// counter is decremented at once with signal false, so this path never calls
      /// DoneAddingTasks. With a tracker spec, the config is fetched first; a config error is
      /// logged and the recommendations are applied without the spec.
      /// </summary>
      private void
      SubmitDRSRecommendationTask(TaskBatch batch,
                                  Vmomi.VirtualMachine vm,
                                  Vmomi.Cluster.RecommendationArray recommendations,
                                  VirtualDiskTaskTrackerSpec spec)
      {
         QuabeVia.PropertyInvocationReturnHandler vmConfigReturnHandler = null;
         UpdateTasksCounter( batch, false );
         if (spec == null)
         {
            VpxClient.Common.UiCommands.StorageDrs.ApplyStorageDrsRecommendations(recommendations, vm.Service);
         }
         else
         {
            spec.VirtualMachine = vm;
            vmConfigReturnHandler = delegate(QuabeVia.PropertyInvocation pi)
            {
               if (null != pi.Error)
               {
                  VpxDebug.Log.Trace(pi.Error);
                  VpxClient.Common.UiCommands.StorageDrs.ApplyStorageDrsRecommendations(recommendations, vm.Service);
               }
               else
               {
                  spec.Finalize((Vmomi.Vm.ConfigInfo)pi.ReturnValue);
                  VpxClient.Common.UiCommands.StorageDrs.ApplyStorageDrsRecommendations(recommendations, vm.Service, spec);
               }
            };
            vm.GetConfig(vmConfigReturnHandler);
         }
      }

      /// <summary>
      /// Returns the host's root resource pool from its inventory node, or null for a null host.
      /// </summary>
      private static Vmomi.ResourcePool
      LookupResourcePool( Vmomi.HostSystem host )
      {
         Vmomi.ResourcePool resourcePool = null;
         if( null != host )
         {
            HostSystemNode hostNode =
               (HostSystemNode)host.Service.Inventory.GetNode( host );
            resourcePool =
               (Vmomi.ResourcePool)hostNode.RootResourcePool.ManagedObject;
         }
         return resourcePool;
      }

      /// <summary>
      /// Returns the single host of a standalone compute resource, or null for a null compute
      /// resource or a cluster.
      /// </summary>
      private static Vmomi.HostSystem
      LookupHostSystem( Vmomi.ComputeResource computeResource )
      {
         Vmomi.HostSystem hostSystem = null;
         if( null != computeResource  &&  !(computeResource is Vmomi.ClusterComputeResource) )
         {
            ComputeResourceNode computeResourceNode =
               (ComputeResourceNode)computeResource.Service.Inventory.GetNode( computeResource );
            hostSystem =
               (Vmomi.HostSystem)computeResourceNode.HostSystemNode.ManagedObject;
         }
         return hostSystem;
      }

      /// <summary>
      /// Replaces Disk with a new array holding only the locators that have a datastore. Example: 3
      /// locators with one null datastore leave 2. A null spec or a null Disk is left unchanged.
      /// </summary>
      public static void
      FixDiskLocators( Vmomi.Vm.RelocateSpec relocateSpec )
      {
         if(   null != relocateSpec  &&
               null != relocateSpec.Disk  )
         {
            Vmomi.Vm.RelocateSpec.DiskLocatorArray diskLocators =
               new Vmomi.Vm.RelocateSpec.DiskLocatorArray();
            foreach( Vmomi.Vm.RelocateSpec.DiskLocator diskLocator in relocateSpec.Disk )
            {
               if( null != diskLocator.Datastore )
               {
                  diskLocators.Append( diskLocator );
               }
            }
            relocateSpec.Disk = diskLocators;
         }
      }

      /// <summary>
      /// Converts the list and delegates; elements that are not VMs fail a debug assert and are
      /// dropped.
      /// </summary>
      public static bool
      CanMigrateArray( ArrayList arrayList,
                       Map<Vmomi.ManagedEntity, ReadOnlySet<MethodName>> disabledMethodMap,
                       out bool needCompleteVmotion )
      {
         bool canMigrate = true;

         //Convert VirtualMachine[] to VirtualMachineArray
         Vmomi.VirtualMachineArray virtualMachineArray =
            ConvertToVirtualMachineArray( arrayList );

         canMigrate = CanMigrateArray( virtualMachineArray,
                                       disabledMethodMap,
                                       out needCompleteVmotion );
         return canMigrate;
      }

      /// <summary>
      /// Keeps the collection's order; a non-VM element fails a debug assert and is skipped.
      /// </summary>
      public static Vmomi.VirtualMachineArray
      ConvertToVirtualMachineArray( ICollection /*of VirtualMachine*/ collection )
      {
         //Convert VirtualMachine[] to VirtualMachineArray
         Vmomi.VirtualMachineArray virtualMachineArray =
            new Vmomi.VirtualMachineArray();
         Vmomi.VirtualMachine vm;
         foreach( object o in collection )
         {
            vm = o as Vmomi.VirtualMachine;
            if( null != vm )
            {
               virtualMachineArray.Append( vm );
            }
            else
            {
               VpxDebug.Assert( false, "Wrong array element - VirtualMachine expected" );
            }
         }
         return virtualMachineArray;
      }

      /// <summary>
      /// Splits the VMs into those needing a complete vMotion (Reconfigure disabled and a
      /// DMotionParent entry in their config) and all others, and refuses a mix. Example: one of
      /// each gives false with needCompleteVmotion true; all needing it gives true with true; a
      /// null array gives true with false.
      /// </summary>
      public static bool
      CanMigrateArray( Vmomi.VirtualMachineArray virtualMachineArray,
                       Map<Vmomi.ManagedEntity, ReadOnlySet<MethodName>> disabledMethodMap,
                       out bool needCompleteVmotion )
      {
         bool canMigrate = true;
         int numComplete = 0;
         int numRelocate = 0;
         needCompleteVmotion = false;

         if( null != virtualMachineArray )
         {
            ReadOnlySet<MethodName> disabledMethods;
            foreach( Vmomi.VirtualMachine vm in virtualMachineArray )
            {
               //Check for CompleteVmotion
               disabledMethods = null;

               //For each child vm, check to see whether it's migration has been disabled
               if(   null != disabledMethodMap  &&
                     disabledMethodMap.ContainsKey( vm ))
               {
                  disabledMethods = disabledMethodMap[ vm ];
               }

               if(   null != disabledMethods  &&
                     disabledMethods.Contains( VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reconfigure )  &&
                     NeedsCompleteVmotion( vm ))
               {
                  numComplete++;
                  needCompleteVmotion = true;
               }
               else
               {
                  numRelocate++;
               }
            }
         }

         if( (0 != numComplete) && (0 != numRelocate) )
         {
            canMigrate = false;
         }

         return canMigrate;
      }

      /// <summary>
      /// Fetches the config synchronously and treats any exception or a null config as not needing
      /// it.
      /// </summary>
      public static bool
      NeedsCompleteVmotion( Vmomi.VirtualMachine virtualMachine )
      {
         bool needs = false;
         if( null != virtualMachine )
         {
            Vmomi.Vm.ConfigInfo configInfo = null;
            try
            {
               configInfo = virtualMachine.GetConfig();
            }
            catch( Exception )
            {
            }
            if( null != configInfo )
            {
               Vmomi.Option.OptionValueArray extraConfig = configInfo.ExtraConfig;
               needs = NeedsCompleteVmotion( extraConfig );
            }
         }
         return needs;
      }

      /// <summary>
      /// True when any extra-config key ends with DMotionParent and has a non-empty string value; a
      /// null array gives false.
      /// </summary>
      public static bool
      NeedsCompleteVmotion( Vmomi.Option.OptionValueArray extraConfig )
      {
         if( null == extraConfig )
         {
            return false;
         }

         foreach( Vmomi.Option.OptionValue value in extraConfig )
         {
            if( null != value.Key
                  &&  value.Key.EndsWith( "DMotionParent" )
                  &&  value.Value is string
                  &&  (string)value.Value != String.Empty )
            {
               return true;
            }
         }
         return false;
      }

      public static void
      DoCompleteVmotion( ICollection /*of VirtualMachines*/ collection )
      {
         Vmomi.VirtualMachineArray virtualMachineArray =
            ConvertToVirtualMachineArray( collection );
         DoCompleteVmotion( virtualMachineArray );
      }

      /// <summary>
      /// Starts one relocation per VM in array order; the returned tasks are not kept.
      /// </summary>
      public static void
      DoCompleteVmotion( Vmomi.VirtualMachineArray virtualMachineArray )
      {
         foreach( Vmomi.VirtualMachine vm in virtualMachineArray )
         {
            DoCompleteVmotion( vm );
         }
      }

      /// <summary>
      /// Relocates with an empty spec and a null priority, so no target is named.
      /// </summary>
      public static void
      DoCompleteVmotion( Vmomi.VirtualMachine virtualMachine )
      {
         Vmomi.Vm.RelocateSpec relocateSpec = Vmomi.Vm.RelocateSpec.NewInstance();
         virtualMachine.Relocate( relocateSpec, null );
      }
   }

}
