/*
 * Adds a set of portgroups to the distributed switch carried in the incoming args, such as the
 * switch that DvsCreateCommand returns, and reports the server task's outcome to the handler with
 * empty args.
 */
using System;
using Vmomi;
using Vmomi.Dvs;
using QuabeVia;
using QuabeVia.Utils;
using VpxClientCommon;         // For using TaskMonitor

namespace VpxClient.DVS.DVSWizard.Command
{
   /// <summary>
   /// A command that adds the default portgroups to a vDS
   /// </summary>
   internal class DefaultPortgroupCreateCommand : IDvsUpdateCommand
   {
      private readonly DistributedVirtualPortgroup.ConfigSpecArray mPortgroupConfig;
      /// <summary>
      /// Set on the first Execute; a non-null value marks the command as already run, so a second
      /// Execute returns without doing anything.
      /// </summary>
      private DvsUpdateCommandReturnHandler mReturnHandler;

      public DistributedVirtualPortgroup.ConfigSpecArray PortgroupConfig
      {
         get { return mPortgroupConfig; }
      }
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="portgroupConfig"></param>
      public DefaultPortgroupCreateCommand(DistributedVirtualPortgroup.ConfigSpecArray portgroupConfig)
      {
         VpxDebug.Assert(portgroupConfig != null);
         mPortgroupConfig = portgroupConfig;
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
         // The target switch comes only from the incoming args; with Empty args no task is
         // started.
         if (args != DvsUpdateCommandArgs.Empty)
         {
            VpxDebug.Assert(args.Dvs != null);
            try
            {
               Task t = args.Dvs.AddPortgroups(mPortgroupConfig);
               // TaskMonitor calls OnAddPortgroupCompletion when the server task ends.
               TaskMonitor.Watch(t, OnAddPortgroupCompletion);
            }
            catch (Exception exception)
            {
               Log.Trace(exception);
               // The assert flags a NoPermission fault; for any exception thrown while starting
               // the task, the handler then receives Error.
               VpxDebug.Assert(!(exception is Vmomi.Fault.NoPermission),
                             String.Format("{0}\nvDS: {1}", exception.Message, args.Dvs));
               if (returnHandler != null)
               {
                  returnHandler(this, DvsUpdateCommandResult.Error, DvsUpdateCommandArgs.Empty);
               }
            }
         }
      }

      #endregion

      private void OnAddPortgroupCompletion(TaskMonitor tm)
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
