/*
 * Runs one virtual machine reconfiguration as a DVS update command. Execute starts a Reconfigure
 * task with the stored spec and passes it to TaskMonitor, whose completion callback reports OK or
 * Error through the handler saved at Execute. That handler field also acts as a run-once guard.
 * Host is only stored and exposed; no code here uses it.
 */
using System;
using Vmomi;
using Vm = Vmomi.Vm;
using Vmomi.Fault;
using QuabeVia.Utils;
using VpxClientCommon;

namespace VpxClient.DVS.DVSWizard.Command {
   /**
    * Reconfigures a VM with a given config spec.
    */
   internal class VmUpdateCommand : IDvsUpdateCommand {
      private readonly VirtualMachine mVM;
      private readonly HostSystem mHost;
      private readonly Vm.ConfigSpec mVmConfigSpec;

      /// <summary>
      /// Set by the first Execute and never cleared, so a non-null value means the command already
      /// ran.
      /// </summary>
      private DvsUpdateCommandReturnHandler mReturnHandler;

      public VirtualMachine VM {
         get { return mVM; }
      }

      public HostSystem Host {
         get { return mHost; }
      }

      public Vm.ConfigSpec VmConfigSpec {
         get { return mVmConfigSpec; }
      }

      /// <summary>
      /// Host is not asserted and may be null.
      /// </summary>
      public VmUpdateCommand(VirtualMachine vm, HostSystem host, Vm.ConfigSpec configSpec) {
         VpxDebug.Assert(vm != null);
         VpxDebug.Assert(configSpec != null);

         mVM = vm;
         mHost = host;
         mVmConfigSpec = configSpec;
      }

      #region IDvsUpdateCommand Members

      public void Execute(DvsUpdateCommandReturnHandler returnHandler, DvsUpdateCommandArgs args) {
         // A repeat call asserts in debug builds and returns without invoking either handler.
         if (mReturnHandler != null) {
            VpxDebug.Assert(false, "The command was already executed");
            return;
         }
         // The args parameter is ignored.
         mReturnHandler = returnHandler;
         
         try {
            Task task = mVM.Reconfigure(mVmConfigSpec);
            TaskMonitor.Watch(task, OnVmUpdateCompletion, TaskMonitor.Options.None);
         } catch (Exception e) {
            Log.Trace(e);
            VpxDebug.Assert(!(e is NoPermission), e.Message + "\nVM: " + mVM);

            if (mReturnHandler != null) {
               mReturnHandler(this, DvsUpdateCommandResult.Error, DvsUpdateCommandArgs.Empty);
            }
         }
      }

      #endregion

      private void OnVmUpdateCompletion(TaskMonitor tm) {
         DvsUpdateCommandResult result = DvsUpdateCommandResult.OK;
         DvsUpdateCommandArgs args = DvsUpdateCommandArgs.Empty;
         // A missing monitor or task info counts as Error, and args stay Empty on every path.
         if (tm == null || tm.TaskInfo == null) {
            result = DvsUpdateCommandResult.Error;
         } else if (tm.TaskInfo.Error != null) {
            Log.Trace((Exception)tm.TaskInfo.Error);
            result = DvsUpdateCommandResult.Error;
         }
         if (mReturnHandler != null) {
            mReturnHandler(this, result, args);
         }
      }
   }
}
