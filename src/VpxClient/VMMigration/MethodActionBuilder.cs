/*
 * Turns the migration wizard's choices into a MethodAction, a named VirtualMachine method with its
 * arguments in order. Both builders take the wizard's first virtual machine, or null if there is
 * none, and read the chosen host, pool, datastore, disk list, VM datastore and priority through
 * GetWizardOutput. InitMigrateAction wraps pool, host, priority and a null state as arguments for
 * Migrate. InitRelocateAction gathers the targets into a RelocateSpec, points each disk at a
 * datastore first, and passes the spec with the priority to Relocate.
 */
using Vmomi.Action;
using Vmomi.Vm;
using QuabeVia;
using Vmomi;
using VmomiSupport;
using VpxClientCommon.WizardFramework;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.VMMigration
{
   class MethodActionBuilder
   {
      public static MethodAction InitMigrateAction( MigrationWizard migrationWizard )
      {
         HostSystem host;
         ResourcePool pool;
         ManagedEntity datastore;
         DiskFileLocatorArray diskList;
         ManagedEntity vmDStore;
         VirtualMachine.MovePriority priority;

         // Stays null when the wizard has no machines, and that null is what GetWizardOutput
         // receives.
         VirtualMachine _vm = null;
         if ( migrationWizard.VirtualMachines != null && migrationWizard.VirtualMachines.Count > 0 )
         {
            _vm = migrationWizard.VirtualMachines[ 0 ];
         }
         
         VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec diskTaskTrackerSpec;
         migrationWizard.GetWizardOutput( _vm, out host, out pool, out datastore, out diskList, out vmDStore, out priority, out diskTaskTrackerSpec );

         // The arguments are positional: pool, host, priority, then state, matching the Append
         // order below.
         MethodAction result = new MethodAction();

         // Pool
         MethodActionArgument arg1 = new MethodActionArgument();
         arg1.Value = pool;

         // Host
         MethodActionArgument arg2 = new MethodActionArgument();
         arg2.Value = host;
         
         // Priority
         MethodActionArgument arg3 = new MethodActionArgument();
         arg3.Value = priority;

         // State
         MethodActionArgument arg4 = new MethodActionArgument();
         // The state argument is always null.
         arg4.Value = null;

         result.Name = MetaTypes.Vmomi.VirtualMachine.Migrate;
         result.Argument = new MethodActionArgumentArray();
         result.Argument.Append( arg1 );
         result.Argument.Append( arg2 );
         result.Argument.Append( arg3 );
         result.Argument.Append( arg4 );

         return result;
      }

      public static MethodAction InitRelocateAction( MigrationWizard migrationWizard )
      {
         HostSystem host;
         ResourcePool pool;
         ManagedEntity datastore;
         DiskFileLocatorArray diskList;
         ManagedEntity vmDStore;
         VirtualMachine.MovePriority priority;

         VirtualMachine _vm = null;
         if ( migrationWizard.VirtualMachines != null && migrationWizard.VirtualMachines.Count > 0 )
         {
            _vm = migrationWizard.VirtualMachines[ 0 ];
         }

         VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec diskTaskTrackerSpec;
         migrationWizard.GetWizardOutput( _vm, out host, out pool, out datastore, out diskList, out vmDStore, out priority, out diskTaskTrackerSpec );

         MethodAction result = new MethodAction();

         // RelocateSpec
         MethodActionArgument arg1 = new MethodActionArgument();
         RelocateSpec rs = new RelocateSpec();
         // The 'as' cast leaves Datastore null when the chosen entity is not a Datastore.
         rs.Datastore = datastore as Datastore;
         rs.Pool = pool;
         rs.Host = host;

         // With no disk list, rs.Disk is not set here, but FixDiskLocators still runs on the spec.
         if ( diskList != null )
         {
            foreach ( DiskFileLocator diskFileLocator in diskList )
            {
               // In advanced mode each disk goes to the storage chosen for it; otherwise every
               // disk goes to the VM's datastore. Either way the DiskLocator on each list entry is
               // changed.
               if ( migrationWizard.IsAdvancedMode )
               {
                  diskFileLocator.DiskLocator.Datastore = diskFileLocator.Storage.Entity as Datastore;
               }
               else
               {
                  diskFileLocator.DiskLocator.Datastore = vmDStore as Datastore;
               }
            }

            // Collected only after the loop, so each locator already carries its chosen datastore.
            rs.Disk = diskList.GetDiskLocators();
         }
         MigrationFacade.FixDiskLocators( rs );
         arg1.Value = rs;

         // Priority
         MethodActionArgument arg2 = new MethodActionArgument();
         arg2.Value = priority;

         // Two positional arguments: the relocate spec, then the priority.
         result.Name = MetaTypes.Vmomi.VirtualMachine.Relocate;
         result.Argument = new MethodActionArgumentArray();
         result.Argument.Append( arg1 );
         result.Argument.Append( arg2 );

         return result;
      }
   }
}
