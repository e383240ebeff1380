// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class TaskReasonSchedule : global::Vmomi.TaskReason {
      public static new global::Vmomi.TaskReasonSchedule NewInstance() {
         return (global::Vmomi.TaskReasonSchedule)global::QuabeVia.DataObject.New(typeof(global::Vmomi.TaskReasonSchedule));
      }
      protected string mName = "";
      protected global::Vmomi.Scheduler.ScheduledTask mScheduledTask;
      [global::QuabeVia.FilteredAsAttribute("name")]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("scheduledTask")]
      public global::Vmomi.Scheduler.ScheduledTask ScheduledTask {
         get { return this.mScheduledTask; }
         set { this.mScheduledTask = value; }
      }
   }
}
