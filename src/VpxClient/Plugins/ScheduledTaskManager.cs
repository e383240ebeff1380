/*
 * Tracks which extension handles each scheduled task type id and updates that extension's context
 * when a scheduled task is used, optionally activating it. Extensions must first be registered
 * through AddScheduledTaskIdForExtension before the other calls can find them. The map is static
 * and shared by all callers.
 */
using System;
using System.Collections.Generic;

namespace VpxClient.Plugins
{
   internal class ScheduledTaskManager
   {
      private static Dictionary<string, ExtensionImpl> sTaskTypeIdToExtensionMap = new Dictionary<string, ExtensionImpl>();

      /// <summary>
      /// This method maintains a dictionary between ScheduledTaskTypeId and extension
      /// </summary>
      internal static void AddScheduledTaskIdForExtension(ExtensionImpl extension)
      {
         // Only an extension whose Content is a string is registered, with that string as the task
         // type id. A later extension with the same id replaces the earlier one.
         if (extension.Content is string)
         {
            sTaskTypeIdToExtensionMap[(string)extension.Content] = extension;
         }
      }

      /// <summary>
      /// This method calls activate, if the passed scheduledTask is for an extension
      /// </summary>
      /// <param name="schedInfo"></param>
      internal static void ActivateExtension(Vmomi.Scheduler.ScheduledTaskInfo schedInfo)
      {
         // Tasks whose action is not a CreateTaskAction, or whose type id has no registered
         // extension, are ignored. The context is set before Activate runs.
         if (schedInfo.Action is Vmomi.Action.CreateTaskAction)
         {
            string scheduledTaskTypeId = (schedInfo.Action as Vmomi.Action.CreateTaskAction).TaskTypeId;

            if (sTaskTypeIdToExtensionMap.ContainsKey(scheduledTaskTypeId))
            {
               ExtensionImpl extension = sTaskTypeIdToExtensionMap[scheduledTaskTypeId];
               SetScheduledTaskContext(schedInfo, extension);
               extension.Activate();
            }
         }
      }

      /// <summary>
      /// Uses the same lookup as ActivateExtension but only updates the context, without
      /// activating.
      /// </summary>
      internal static void ChangeExtensionsContext(Vmomi.Scheduler.ScheduledTaskInfo scheduledTaskInfo)
      {
         if (scheduledTaskInfo.Action is Vmomi.Action.CreateTaskAction)
         {
            string scheduledTaskTypeId = (scheduledTaskInfo.Action as Vmomi.Action.CreateTaskAction).TaskTypeId;
            if (sTaskTypeIdToExtensionMap.ContainsKey(scheduledTaskTypeId))
            {
               ExtensionImpl extension = sTaskTypeIdToExtensionMap[scheduledTaskTypeId];
               SetScheduledTaskContext(scheduledTaskInfo, extension);
            }
         }
      }

      /// <summary>
      /// Replaces the extension's context with one for the scheduled task unless the current
      /// context already refers to the same object, meaning the same ServerUuid and Id. A missing
      /// context, a missing object, or an object that is not a reference is always replaced.
      /// </summary>
      private static void SetScheduledTaskContext(Vmomi.Scheduler.ScheduledTaskInfo scheduledTaskInfo, ExtensionImpl extension)
      {
         ExtensionContextImpl extnContext = new ExtensionContextImpl();
         ManagedObjectReferenceImpl mor = new ManagedObjectReferenceImpl(scheduledTaskInfo.ScheduledTask);

         extnContext.OriginalObject = scheduledTaskInfo.ScheduledTask;
         extnContext.Object = mor;

         if (null == extension.Context || null == extension.Context.Object)
         {
            extension.Context = extnContext;
         }
         else //Uplevel the view
         {
            EvteTo.VIClient.Plugins2.ManagedObjectReference currentcontextObj = extension.Context.Object as EvteTo.VIClient.Plugins2.ManagedObjectReference;
            if (null == currentcontextObj)
            {
               extension.Context = extnContext;
            }
            else if (currentcontextObj.ServerUuid != mor.ServerUuid ||
               currentcontextObj.Id != mor.Id)
            {
               extension.Context = extnContext;
            }
         }
      }
   }
}
