/*
 * Keeps one storage pod's Storage DRS schedule tasks in a dictionary keyed by task name, stages
 * adds, edits and deletions locally, and pushes them to the server later. Each task carries three
 * flags: Exists means it came from the server, MarkForEdit means it replaces a server task, and
 * MarkForDeletion means the server task must be removed. Initialize sets the pod,
 * InitializeStorageDrsScheduleTasks or AddStorageDrsScheduleTask supplies tasks, and
 * PerformScheduledTasksChanges applies the staged state. Each change method raises
 * ScheduleTasksChanged, and spec conversion in both directions shifts weekdays when the UTC and
 * local dates differ.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using VirtualInfrastructure = global::QuabeVia;
using System.Windows.Forms;

namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks
{
   public class IScheduleTaskEditorImpl : IScheduleTaskEditor
   {
      /// <summary>
      /// Pod whose tasks are edited; it becomes the first action argument of every spec and
      /// supplies the service used to create server tasks.
      /// </summary>
      private Vmomi.StoragePod mPod;
      /// <summary>
      /// Null until tasks are supplied or first added; NameExists and RemoveStorageDrsScheduleTask
      /// read it without a null check, so one of those must come first.
      /// </summary>
      private Dictionary<String, StorageDrsScheduleTask> mScheduleTasksDictionary;

      /// <summary>
      /// Raised with true when at least one task not marked for deletion remains.
      /// </summary>
      public event ScheduleTasksChangedHandler ScheduleTasksChanged;

      public IScheduleTaskEditorImpl()
      {
      }

      /// <summary>
      /// Clears any previously held tasks, so they must be supplied again after switching pods.
      /// </summary>
      public void Initialize(Vmomi.StoragePod pod)
      {
         mPod = pod;
         mScheduleTasksDictionary = null;
      }

      /// <summary>
      /// Keeps a reference to the caller's dictionary, so later adds and removals change that same
      /// dictionary.
      /// </summary>
      public void InitializeStorageDrsScheduleTasks(Dictionary<string, StorageDrsScheduleTask> tasks)
      {
         mScheduleTasksDictionary = tasks;
         if (ScheduleTasksChanged != null)
         {
            Boolean existsScheduleTask = ScheduleTaskExists();
            ScheduleTasksChanged(existsScheduleTask);
         }
      }

      /// <summary>
      /// A name held only by a task marked for deletion counts as free; adding under it replaces
      /// that entry and, because the old entry exists on the server, reconfigures the server task
      /// instead of removing it.
      /// </summary>
      public Boolean NameExists(String name)
      {
         StorageDrsScheduleTask task;
         mScheduleTasksDictionary.TryGetValue(name, out task);
         if ((task == null) || (task.MarkForDeletion))
         {
            return false;
         }
         return true;
      }

      /// <summary>
      /// Returns false for a null or empty dictionary, otherwise stops at the first live task.
      /// </summary>
      public Boolean ScheduleTaskExists()
      {
         if (mScheduleTasksDictionary == null || mScheduleTasksDictionary.Count == 0)
         {
            return false;
         }
         // Tasks that are marked for deletion are not counted.
         Boolean exists = false;
         foreach (StorageDrsScheduleTask task in mScheduleTasksDictionary.Values)
         {
            if (task.MarkForDeletion == false)
            {
               exists = true;
               break;
            }
         }
         return exists;
      }
      
      /// <summary>
      /// Flags are reset because every task added here is treated as new. Adding under an existing
      /// name replaces the entry; if the old entry exists on the server, the replacement keeps its
      /// task info and is marked for edit, so applying reconfigures the old server task.
      /// </summary>
      public void AddStorageDrsScheduleTask(StorageDrsScheduleTask task)
      {

         if (mScheduleTasksDictionary == null)
         {
            mScheduleTasksDictionary = new Dictionary<string, StorageDrsScheduleTask>();
         }

         StorageDrsScheduleTask oldTask;
         mScheduleTasksDictionary.TryGetValue(task.Name, out oldTask);
         // Old values are read before the flags are reset because task may be the same object as
         // oldTask, and resetting first would lose Exists and make the edit look like a new task.
         Boolean oldExists = (oldTask != null) && oldTask.Exists;
         Vmomi.Scheduler.ScheduledTaskInfo oldTaskInfo = (oldTask != null) ? oldTask.TaskInfo : null;
         task.Exists = false;
         task.MarkForDeletion = false;
         task.MarkForEdit = false;
         if (oldTask != null)
         {
            // This is an edit of an existing task.
            if (oldExists)
            {
               task.Exists = true;
               task.MarkForEdit = true;
               task.TaskInfo = oldTaskInfo;
            }
            // Indexer assignment replaces the entry; Add would throw ArgumentException for the
            // duplicate key.
            mScheduleTasksDictionary[task.Name] = task;
         }
         else
         {
            mScheduleTasksDictionary.Add(task.Name, task);
         }

         if (ScheduleTasksChanged != null)
         {
            Boolean existsScheduleTask = ScheduleTaskExists();
            ScheduleTasksChanged(existsScheduleTask);
         }
      }

      /// <summary>
      /// Decides by the Exists flag of the passed task, not of the stored entry: a server task
      /// stays in the dictionary marked for deletion so applying can remove it, while a local-only
      /// task is dropped. An unknown name changes nothing, but the event is still raised.
      /// </summary>
      public void RemoveStorageDrsScheduleTask(StorageDrsScheduleTask task)
      {
         String name = task.Name;
         if (mScheduleTasksDictionary.ContainsKey(name))
         {
            if (task.Exists)
            {
               task.MarkForDeletion = true;
               mScheduleTasksDictionary[name] = task;
            }
            else
            {
               mScheduleTasksDictionary.Remove(name);
            }
         }
         if (ScheduleTasksChanged != null)
         {
            Boolean existsScheduleTask = ScheduleTaskExists();
            ScheduleTasksChanged(existsScheduleTask);
         }
      }

      /// <summary>
      /// Builds a spec for every task, then chooses by flags: not on the server means create
      /// against the storage resource manager, marked for deletion means remove, marked for edit
      /// means reconfigure, and a server task with neither flag stays as is. A server task without
      /// TaskInfo is skipped. Building the spec converts each task's Time to UTC in place.
      /// </summary>
      public void PerformScheduledTasksChanges()
      {
         if (mScheduleTasksDictionary == null || mScheduleTasksDictionary.Count == 0)
         {
            return;
         }

         foreach (StorageDrsScheduleTask task in mScheduleTasksDictionary.Values)
         {
            Vmomi.Scheduler.ScheduledTaskSpec taskSpec = CreateScheduleTaskSpec(task);
            if (task.Exists == false)
            {
               // Create a new task
               mPod.Service.ServiceInstanceContent.ScheduledTaskManager.CreateObjectScheduledTask(
                  mPod.Service.ServiceInstanceContent.StorageResourceManager, taskSpec);
            }
            else
            {
               // Edit or delete an existing task
               Vmomi.Scheduler.ScheduledTaskInfo taskInfo = task.TaskInfo;
               if (taskInfo != null)
               {
                  if (task.MarkForDeletion)
                  {
                     taskInfo.ScheduledTask.Remove();
                  }
                  else
                  {
                     if (task.MarkForEdit)
                     {
                        // Edit task
                        taskInfo.ScheduledTask.Reconfigure(taskSpec);
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Rebuilds a task from a server task whose action is a MethodAction with the pod as argument
      /// 0 and a Storage DRS ConfigSpec as argument 1, the order CreateScheduleTaskSpec writes; any
      /// other shape returns null. Exists is set, so later edits or removal reach the server task.
      /// Weekdays, Time and TaskInfo are filled only for a weekly scheduler.
      /// </summary>
      public StorageDrsScheduleTask GetStorageDrsScheduleTask(Vmomi.Scheduler.ScheduledTaskInfo taskInfo)
      {
         Vmomi.Action.MethodAction action = taskInfo.Action as Vmomi.Action.MethodAction;
         if (action == null)
         {
            return null;
         }
         Vmomi.StoragePod pod = action.Argument[0].Value as Vmomi.StoragePod;
         if (pod == null)
         {
            return null;
         }
         Vmomi.StorageDrs.ConfigSpec configSpec = action.Argument[1].Value as Vmomi.StorageDrs.ConfigSpec;
         if (configSpec == null)
         {
            return null;
         }

         StorageDrsScheduleTask task = new StorageDrsScheduleTask();
         task.Name = taskInfo.Name;
         task.Exists = true;
         task.MarkForDeletion = false;
         task.EnableIoMetrics = configSpec.PodConfigSpec.IoLoadBalanceEnabled.Value;
         task.DisableIoStatsCollection = false;
         task.AutomationLevel = StoragePodAutomationLevel.EnumFromStoragePodBehavior(configSpec.PodConfigSpec.DefaultVmBehavior);
         Vmomi.StorageDrs.SpaceLoadBalanceConfig spaceConfig = configSpec.PodConfigSpec.SpaceLoadBalanceConfig;
         task.StorageDrsEnabled = configSpec.PodConfigSpec.Enabled;
         if (spaceConfig != null)
         {
            if (spaceConfig.SpaceUtilizationThreshold != null)
            {
               task.SpaceUtilization = spaceConfig.SpaceUtilizationThreshold.Value;
            }
         }
         Vmomi.StorageDrs.IoLoadBalanceConfig ioConfig = configSpec.PodConfigSpec.IoLoadBalanceConfig;
         if (ioConfig != null)
         {
            if (ioConfig.IoLatencyThreshold != null)
            {
               task.IoLatency = ioConfig.IoLatencyThreshold.Value;
            }
            if (ioConfig.IoLoadImbalanceThreshold != null)
            {
               task.ImbalanceLatency = ioConfig.IoLoadImbalanceThreshold.Value;
            }
         }

         Vmomi.Scheduler.ScheduledTaskSpec taskSpec = taskInfo;
         Vmomi.Scheduler.WeeklyTaskScheduler scheduler = taskSpec.Scheduler as Vmomi.Scheduler.WeeklyTaskScheduler;

         if (scheduler != null)
         {
            ArrayList weekDays = new ArrayList();
            if (scheduler.Monday)
            {
               weekDays.Add(System.DayOfWeek.Monday);
            }
            if (scheduler.Tuesday)
            {
               weekDays.Add(System.DayOfWeek.Tuesday); ;
            }
            if (scheduler.Wednesday)
            {
               weekDays.Add(System.DayOfWeek.Wednesday);
            }
            if (scheduler.Thursday)
            {
               weekDays.Add(System.DayOfWeek.Thursday);
            }
            if (scheduler.Friday)
            {
               weekDays.Add(System.DayOfWeek.Friday);
            }
            if (scheduler.Saturday)
            {
               weekDays.Add(System.DayOfWeek.Saturday);
            }
            if (scheduler.Sunday)
            {
               weekDays.Add(System.DayOfWeek.Sunday);
            }
            task.WeekDays = weekDays;
            // Start Time
            DateTime time = DateTime.Now;
            // The scheduler hour and minute are UTC; this DateTime has unspecified kind, which
            // ToLocalTime treats as UTC. Example: 23:30 UTC in a UTC+2 zone gives 01:30 on the
            // next local day, so dayShift is 1 and a Sunday task is shown as Monday.
            DateTime universalTime = new DateTime(time.Year, DateTime.Now.Month, DateTime.Now.Day, scheduler.Hour, scheduler.Minute, 0);
            DateTime localTime = universalTime.ToLocalTime();
            int dayShift = (localTime.Date - universalTime.Date).Days;
            for (int i = 0; i < weekDays.Count; i++)
            {
               weekDays[i] = ShiftDay((DayOfWeek)weekDays[i], dayShift);
            }
            // Time holds the local start; its date part is today's date plus any day shift.
            task.Time = localTime;
            // Task Info
            task.TaskInfo = taskInfo;
         }
         return task;
      }

      /// <summary>
      /// Turns a task into an enabled weekly ScheduledTaskSpec that calls ConfigureStorageDrsForPod
      /// with the pod, a ConfigSpec built from the task, and false. task.Time is overwritten with
      /// its UTC value, so the task holds UTC after the call.
      /// </summary>
      private Vmomi.Scheduler.ScheduledTaskSpec CreateScheduleTaskSpec(StorageDrsScheduleTask task)
      {
         Vmomi.Scheduler.WeeklyTaskScheduler scheduler = Vmomi.Scheduler.WeeklyTaskScheduler.NewInstance();
         DateTime localStart = task.Time;
         task.Time = task.Time.ToUniversalTime();
         // Example: local Monday 01:30 in UTC+2 becomes Sunday 23:30 UTC, so dayShift is -1, and
         // scheduler.Sunday is set when WeekDays contains ShiftDay(Sunday, 1), which is Monday.
         int dayShift = (task.Time.Date - localStart.Date).Days;
         scheduler.Hour = task.Time.Hour;
         scheduler.Minute = task.Time.Minute;
         scheduler.Monday = task.WeekDays.Contains(ShiftDay(DayOfWeek.Monday, -dayShift));
         scheduler.Tuesday = task.WeekDays.Contains(ShiftDay(DayOfWeek.Tuesday, -dayShift));
         scheduler.Wednesday = task.WeekDays.Contains(ShiftDay(DayOfWeek.Wednesday, -dayShift));
         scheduler.Thursday = task.WeekDays.Contains(ShiftDay(DayOfWeek.Thursday, -dayShift));
         scheduler.Friday = task.WeekDays.Contains(ShiftDay(DayOfWeek.Friday, -dayShift));
         scheduler.Saturday = task.WeekDays.Contains(ShiftDay(DayOfWeek.Saturday, -dayShift));
         scheduler.Sunday = task.WeekDays.Contains(ShiftDay(DayOfWeek.Sunday, -dayShift));
         scheduler.Interval = 1;

         // Every threshold and both load balance configs are filled from the task, whether or not
         // they differ from the pod's current settings.
         Vmomi.StorageDrs.ConfigSpec configSpec = new Vmomi.StorageDrs.ConfigSpec();
         Vmomi.StorageDrs.PodConfigSpec podConfigSpec = new Vmomi.StorageDrs.PodConfigSpec();
         podConfigSpec.DefaultVmBehavior = StoragePodAutomationLevel.GetBehaviourAsString((int) task.AutomationLevel);
         podConfigSpec.Enabled = task.StorageDrsEnabled;
         podConfigSpec.IoLoadBalanceEnabled = task.EnableIoMetrics;
         podConfigSpec.IoLoadBalanceConfig = new Vmomi.StorageDrs.IoLoadBalanceConfig();
         podConfigSpec.IoLoadBalanceConfig.IoLatencyThreshold = task.IoLatency;
         podConfigSpec.IoLoadBalanceConfig.IoLoadImbalanceThreshold = task.ImbalanceLatency;
         podConfigSpec.SpaceLoadBalanceConfig = new Vmomi.StorageDrs.SpaceLoadBalanceConfig();
         podConfigSpec.SpaceLoadBalanceConfig.SpaceUtilizationThreshold = task.SpaceUtilization;
         configSpec.PodConfigSpec = podConfigSpec;


         Vmomi.Action.MethodAction methodAction = new Vmomi.Action.MethodAction();
         methodAction.Name = VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.ConfigureStorageDrsForPod;

         Vmomi.Action.MethodActionArgument methodArgument1 = new Vmomi.Action.MethodActionArgument();
         methodArgument1.Value = mPod;
         Vmomi.Action.MethodActionArgument methodArgument2 = new Vmomi.Action.MethodActionArgument();
         methodArgument2.Value = configSpec;
         Vmomi.Action.MethodActionArgument methodArgument3 = new Vmomi.Action.MethodActionArgument();
         methodArgument3.Value = false;
         methodAction.Argument = new Vmomi.Action.MethodActionArgumentArray(3);
         methodAction.Argument.Append(methodArgument1);
         methodAction.Argument.Append(methodArgument2);
         methodAction.Argument.Append(methodArgument3);

         Vmomi.Scheduler.ScheduledTaskSpec taskSpec = Vmomi.Scheduler.ScheduledTaskSpec.NewInstance();
         taskSpec.Action = methodAction;
         taskSpec.Scheduler = scheduler;
         taskSpec.Name = task.Name;
         taskSpec.Enabled = true;
         return taskSpec;
      }

      /// <summary>
      /// Rotates a weekday by a signed count; the added 7 and second modulo keep negative sums in
      /// range. Example: Sunday (0) shifted by -1 gives ((-1 % 7) + 7) % 7 = 6, Saturday.
      /// </summary>
      private static DayOfWeek ShiftDay(DayOfWeek day, int days)
      {
         return (DayOfWeek)((((int)day + days) % 7 + 7) % 7);
      }

      public delegate void ScheduleTasksChangedHandler(Boolean existsSdrsScheduleTasks);
   }
}
