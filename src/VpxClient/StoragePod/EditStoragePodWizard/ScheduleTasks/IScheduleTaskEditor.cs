/*
 * Scheduled storage DRS task editing: load tasks from a string-keyed dictionary, add or remove
 * tasks, test names, look up a task by ScheduledTaskInfo, and apply changes with
 * PerformScheduledTasksChanges.
 */
#region Using Directives
using System.Collections.Generic;
#endregion

namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks
{
   /// <summary>
   /// Edit schedule task operations interface
   /// </summary>
   public interface IScheduleTaskEditor
   {
      void AddStorageDrsScheduleTask(StorageDrsScheduleTask task);
      void RemoveStorageDrsScheduleTask(StorageDrsScheduleTask task);
      void PerformScheduledTasksChanges();
      bool NameExists(string name);
      void InitializeStorageDrsScheduleTasks(Dictionary<string, StorageDrsScheduleTask> tasks);
      StorageDrsScheduleTask GetStorageDrsScheduleTask(Vmomi.Scheduler.ScheduledTaskInfo taskInfo);
   }
}
