/*
 * Reconfigures a single distributed portgroup with a fixed config spec. It starts the server task,
 * watches it, and reports OK or Error with empty args when the task ends or fails to start.
 * Incoming args are ignored.
 */
using System;
using Vmomi;
using Vmomi.Dvs;
using QuabeVia;
using QuabeVia.Utils;
using VpxClientCommon;        // For using TaskMonitor

namespace VpxClient.DVS.DVSWizard.Command
{
   internal class DvpgReconfigureCommand : IDvsUpdateCommand
   {
      private readonly DistributedVirtualPortgroup mDvPortGroup;
      private readonly DistributedVirtualPortgroup.ConfigSpec mConfigSpec;
      /// <summary>
      /// Set on the first Execute; a non-null value marks the command as already run, so a second
      /// Execute is refused.
      /// </summary>
      private DvsUpdateCommandReturnHandler mReturnHandler;

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="dvPortGroup"></param>
      /// <param name="configSpec"></param>
      public DvpgReconfigureCommand(DistributedVirtualPortgroup dvPortGroup, DistributedVirtualPortgroup.ConfigSpec configSpec)
      {
         VpxDebug.Assert(dvPortGroup != null);
         VpxDebug.Assert(configSpec != null);
         mDvPortGroup = dvPortGroup;
         mConfigSpec = configSpec;
      }

      #region IDvsUpdateCommand Members

      public void Execute(DvsUpdateCommandReturnHandler returnHandler, DvsUpdateCommandArgs args)
      {
         if (mReturnHandler != null)
         {
            VpxDebug.Assert(false, "The command was already executed");
            return;
         }
         mReturnHandler = returnHandler;
         try
         {
            Task t = mDvPortGroup.Reconfigure(mConfigSpec);
            // Unlike the other commands, this watch passes TaskMonitor.Options.None explicitly.
            TaskMonitor.Watch(t, OnDvpgReconfigCompletion, TaskMonitor.Options.None);
         }
         catch (Exception exception)
         {
            Log.Trace(exception);
            // The assert flags a NoPermission fault; for any exception thrown while starting the
            // task, the handler then receives Error.
            VpxDebug.Assert(!(exception is Vmomi.Fault.NoPermission),
                            String.Format("{0}\nPort group: {1}", exception.Message, mDvPortGroup));
            if (returnHandler != null)
            {
               returnHandler(this, DvsUpdateCommandResult.Error, DvsUpdateCommandArgs.Empty);
            }
         }
      }

      #endregion

      /// <summary>
      /// This method gets called once the task of reconfiguring the dvpg completes.
      /// </summary>
      /// <param name="tm">Used to get the status of the task and also to let us know whether the task timed out</param>
      private void OnDvpgReconfigCompletion(TaskMonitor tm)
      {
         DvsUpdateCommandResult result = DvsUpdateCommandResult.OK;
         // A missing monitor or task info and a task error both give Error; otherwise the result
         // is OK.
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
   }
}
