// Stand-in for the management server (see Program.cs): the scheduled-task manager and its tasks.
// A scheduled task holds the spec it was made or reconfigured with; it runs when Run asks (the
// stand-in keeps no clock of its own to start it), and its action, a method of the entity (or
// object) it is on, then runs as that call would, with the spec's arguments in order. Each change
// logs its event; a call not defined here gets the NotSupported fault (Methods.Dispatch). A task's
// info holds its next run time, as its scheduler gives it, when the task is made or reconfigured
// and after each run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QuabeVia;
using Vmomi;
using Vmomi.Scheduler;

namespace ServerStandIn {
   internal partial class Methods {
      private void DefineSchedule() {
         On("Scheduler.ScheduledTaskManager.Create", c => NewSchedule(c, c.Arg<ManagedObject>("obj"), c.Arg<ManagedObject>("obj")));
         On("Scheduler.ScheduledTaskManager.CreateObjectScheduledTask", c => NewSchedule(c, RootFolder, c.Arg<ManagedObject>("obj")));
         On("Scheduler.ScheduledTask.Reconfigure", c => {
            object info = Data.Copy(mStore.Get(c.Target, "info"));
            string name = (string)Data.Get(c["spec"], "name");
            CheckScheduleName(name, c.Target);
            Data.Merge(c["spec"], info);
            Data.Set(info, "nextRunTime", NextRunTime(info));
            mStore.Set(c.Target, "info", info);
            Log(c, (ManagedObject)Data.Get(info, "entity"), "Scheduled task " + Data.Get(info, "name") + " reconfigured");
         });
         On("Scheduler.ScheduledTask.Remove", c => {
            object info = mStore.Get(c.Target, "info");
            mStore.RemoveItem(mStore.Find<ScheduledTaskManager>(), "scheduledTask", c.Target);
            mStore.Remove(new[] { c.Target });
            Log(c, (ManagedObject)Data.Get(info, "entity"), "Scheduled task " + Data.Get(info, "name") + " removed");
         });
         On("Scheduler.ScheduledTask.Run", c => {
            object info = Data.Copy(mStore.Get(c.Target, "info"));
            Log(c, (ManagedObject)Data.Get(info, "entity"), "Scheduled task " + Data.Get(info, "name") + " started");
            object result = null;
            bool failed = false;
            try {
               result = RunAction(c.Session, (ManagedObject)Data.Get(info, "taskObject"), Data.Get(info, "action"));
            } catch (MethodFault) {
               failed = true;
            }
            Task task = result as Task;
            Data.Set(info, "prevRunTime", DateTime.UtcNow);
            Data.Set(info, "state", failed || task != null && Convert.ToString(mStore.Get(task, "info.state")) == "error" ? "error" : "success");
            Data.Set(info, "nextRunTime", NextRunTime(info));
            mStore.Set(c.Target, "info", info);
         });
      }

      private ManagedObject NewSchedule(Call c, ManagedObject entity, ManagedObject taskObject) {
         CheckScheduleName((string)Data.Get(c["spec"], "name"), null);
         ManagedObject schedule = mStore.Create(typeof(ScheduledTask), "schedule", null, null);
         object info = Data.New(typeof(ScheduledTaskInfo), "scheduledTask", schedule, "entity", entity, "taskObject", taskObject,
            "state", "queued");
         Data.Merge(c["spec"], info);
         Data.Set(info, "nextRunTime", NextRunTime(info));
         mStore.Set(schedule, "info", info);
         mStore.Append(c.Target, "scheduledTask", schedule);
         Log(c, entity, "Scheduled task " + Data.Get(info, "name") + " created");
         return schedule;
      }

      /// <summary>
      /// When an enabled task runs next, by its scheduler (its hour and minute are UTC): a daily
      /// scheduler's time on the first day to come, then every interval days after the last run; a
      /// weekly one's on the next of the days it names. None for a task not enabled, or a scheduler
      /// of another kind or of no day.
      /// </summary>
      private static DateTime? NextRunTime(object info) {
         DailyTaskScheduler daily = Data.Get(info, "scheduler") as DailyTaskScheduler;
         WeeklyTaskScheduler weekly = daily as WeeklyTaskScheduler;
         DateTime now = DateTime.UtcNow;
         DateTime? prev = Data.Get(info, "prevRunTime") as DateTime?;
         if (daily == null || false.Equals(Data.Get(info, "enabled"))) {
            return null;
         }
         int step = weekly == null && prev != null ? Math.Max(1, daily.Interval) : 1;
         DateTime at = (prev ?? now).Date.AddHours(daily.Hour).AddMinutes(daily.Minute).AddDays(weekly == null && prev != null ? step : 0);
         for (int days = 0; days < 8 * step; days++, at = at.AddDays(step)) {
            if (at > now && (weekly == null || new[] { weekly.Sunday, weekly.Monday, weekly.Tuesday, weekly.Wednesday, weekly.Thursday,
                  weekly.Friday, weekly.Saturday }[(int)at.DayOfWeek])) {
               return at;
            }
         }
         return null;
      }

      private void CheckScheduleName(string name, ManagedObject self) {
         ManagedObject same = Store.Items(mStore.Get(mStore.Find<ScheduledTaskManager>(), "scheduledTask")).Cast<ManagedObject>()
            .FirstOrDefault(s => s != self && (string)mStore.Get(s, "info.name") == name);
         if (same != null) {
            throw Fault<Vmomi.Fault.DuplicateName>("The name '" + name + "' already exists.");
         }
      }

      /// <summary>
      /// Runs a method action on the object as the client's call of that method would run: the
      /// method of the object's type of the action's name, with the action's arguments in order.
      /// </summary>
      private object RunAction(Session session, ManagedObject target, object action) {
         string name = Convert.ToString(Data.Get(action, "name"));
         MethodInfo method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(m =>
            !m.IsDefined(typeof(AsyncAttribute), false) && !m.GetParameters().Any(p => typeof(Delegate).IsAssignableFrom(p.ParameterType))
            && string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase));
         if (method == null) {
            throw Fault<Vmomi.Fault.InvalidArgument>("The action " + name + " is not a method of the object", "invalidProperty", "action");
         }
         List<object> values = Store.Items(Data.Get(action, "argument")).Select(a => Data.Get(a, "value")).ToList();
         object[] args = method.GetParameters().Select((p, i) => i < values.Count ? Data.Convert(values[i], p.ParameterType) : null).ToArray();
         return Dispatch(new Call { Session = session, Target = target, Operation = method.Name, Method = method, Args = args });
      }
   }
}
