// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Scheduler {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DailyTaskScheduler : global::Vmomi.Scheduler.TaskScheduler {
      public static new global::Vmomi.Scheduler.DailyTaskScheduler NewInstance() {
         return (global::Vmomi.Scheduler.DailyTaskScheduler)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Scheduler.DailyTaskScheduler));
      }
      protected int mInterval;
      protected int mMinute;
      protected int mHour;
      [global::QuabeVia.FilteredAsAttribute("interval")]
      public int Interval {
         get { return this.mInterval; }
         set { this.mInterval = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("minute")]
      public int Minute {
         get { return this.mMinute; }
         set { this.mMinute = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("hour")]
      public int Hour {
         get { return this.mHour; }
         set { this.mHour = value; }
      }
   }
}
