/*
 * Creates a distributed switch in a folder from a create spec and watches the server task. On
 * success it hands the new switch to the handler in the returned args. Inside CompositeCommand,
 * those args become the input of the child commands, which can read args.Dvs.
 */
using System;
using Vmomi;
using QuabeVia;
using QuabeVia.Utils;
using VpxClientCommon;   // For using TaskMonitor

namespace VpxClient.DVS.DVSWizard.Command
{
   internal class DvsCreateCommand : IDvsUpdateCommand
   {
      private readonly Folder mFolder;
      private readonly DistributedVirtualSwitch.CreateSpec mCreateSpec;
      /// <summary>
      /// Set on the first Execute; a non-null value marks the command as already run, so a second
      /// Execute is refused.
      /// </summary>
      private DvsUpdateCommandReturnHandler mReturnHandler;

      public DistributedVirtualSwitch.CreateSpec CreateSpec
      {
         get { return mCreateSpec; }
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="folder"></param>
      /// <param name="createSpec"></param>
      public DvsCreateCommand(Folder folder, DistributedVirtualSwitch.CreateSpec createSpec)
      {
         VpxDebug.Assert(folder != null);
         VpxDebug.Assert(createSpec != null);
         mFolder = folder;
         mCreateSpec = createSpec;
      }

      #region IDvsUpdateCommand Members
      /// <summary>
      /// Implements IDvsUpdateCommand.Execute.
      /// </summary>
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
            Task t = mFolder.CreateDistributedVirtualSwitch(mCreateSpec);
            // TaskMonitor calls OnDvsCreateCompletion when the creation task ends.
            TaskMonitor.Watch(t, OnDvsCreateCompletion);
         }
         catch (Exception exception)
         {
            Log.Trace(exception);
            VpxDebug.Assert(!(exception is Vmomi.Fault.NoPermission),
                            String.Format("{0}\nFolder: {1}", exception.Message, mFolder));
            // mReturnHandler holds the returnHandler argument stored just above, so this reports
            // Error to the same caller.
            if (mReturnHandler != null)
            {
               mReturnHandler(this, DvsUpdateCommandResult.Error, DvsUpdateCommandArgs.Empty);
            }
         }
      }

      #endregion

      /// <summary>
      /// This method gets called once the task of creating the dvs completes.
      /// </summary>
      /// <param name="tm">Used to get the status of the task and also to let us know whether the task timed out</param>
      private void OnDvsCreateCompletion(TaskMonitor tm)
      {
         DvsUpdateCommandResult result = DvsUpdateCommandResult.OK;
         // Stays Empty on failure, so the children of a failed create get no switch;
         // CompositeCommand does not run them anyway.
         DvsUpdateCommandArgs args = DvsUpdateCommandArgs.Empty;
         if (tm == null || tm.TaskInfo == null)
         {
            result = DvsUpdateCommandResult.Error;
         }
         else if (tm.TaskInfo.Error != null)
         {
            Log.Trace(tm.TaskInfo.Error);
            result = DvsUpdateCommandResult.Error;
         }
         else
         {
            // We have successfully created a DVS
            VpxDebug.Assert(tm.TaskInfo.Result is DistributedVirtualSwitch);
            // A fresh args object carries the new switch as Dvs; if the task result is not a
            // switch, the as-cast leaves Dvs null.
            args = new DvsUpdateCommandArgs();
            args.Dvs = tm.TaskInfo.Result as DistributedVirtualSwitch;

            // The new switch is also recorded in InventoryCommon.PendingExpandObject before the
            // handler is called.
            VpxClientCommon.Util.InventoryCommon.PendingExpandObject = args.Dvs;
         }

         if (mReturnHandler != null)
         {
            mReturnHandler(this, result, args);
         }
      }
   }
}
