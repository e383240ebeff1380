using System;
using Vmomi;
using QuabeVia;
using QuabeVia.Utils;
using VpxClientCommon;       // For using TaskMonitor

namespace VpxClient.DVS.DVSWizard.Command
{
   /// <summary>
   /// A command that calls the reconfigure method on a vDS.
   /// </summary>
   internal class DvsReconfigureCommand : IDvsUpdateCommand
   {
      private readonly DistributedVirtualSwitch mDvs;
      private readonly DistributedVirtualSwitch.ConfigSpec mConfigSpec;
      private DvsUpdateCommandReturnHandler mReturnHandler;

      public DistributedVirtualSwitch.ConfigSpec ConfigSpec
      {
         get { return mConfigSpec; }
      }

      public DvsReconfigureCommand(DistributedVirtualSwitch dvs, DistributedVirtualSwitch.ConfigSpec configSpec)
      {
         VpxDebug.Assert(dvs != null);
         VpxDebug.Assert(configSpec != null);
         mDvs = dvs;
         mConfigSpec = configSpec;
      }

      public void Execute(DvsUpdateCommandReturnHandler returnHandler, DvsUpdateCommandArgs args)
      {
         // The handler doubles as a started flag, so each instance runs at most once.
         if (mReturnHandler != null)
         {
            VpxDebug.Assert(false, "The command was already executed");
            return;
         }

         mReturnHandler = returnHandler;

         try
         {
            // The given args are ignored. The target switch is fixed when the command is built.
            Task t = mDvs.Reconfigure(mConfigSpec);
            TaskMonitor.Watch(t, OnDvsReconfigCompletion);
         }
         catch (Exception exception)
         {
            Log.Trace(exception);
            VpxDebug.Assert(!(exception is Vmomi.Fault.NoPermission),
                            String.Format("{0}\nvDS: {1}", exception.Message, mDvs));
            if (returnHandler != null)
            {
               returnHandler(this, DvsUpdateCommandResult.Error, DvsUpdateCommandArgs.Empty);
            }
         }
      }

      #region Private Methods

      /// <summary>
      /// This method gets called once the task of reconfiguring the dvs completes.
      /// </summary>
      /// <param name="tm">Used to get the status of the task and also to let us know whether the task timed out</param>
      private void OnDvsReconfigCompletion(TaskMonitor tm)
      {
         // A missing monitor or task info counts as Error, the same as a task fault.
         DvsUpdateCommandResult result = DvsUpdateCommandResult.OK;
         if (tm == null || tm.TaskInfo == null)
         {
            result = DvsUpdateCommandResult.Error;
         }
         else if (tm.TaskInfo.Error != null)
         {
            Log.Trace(tm.TaskInfo.Error);
            result = DvsUpdateCommandResult.Error;
         }
         if (mReturnHandler != null)
         {
            mReturnHandler(this, result, DvsUpdateCommandArgs.Empty);
         }
      }

      #endregion
   }
}
