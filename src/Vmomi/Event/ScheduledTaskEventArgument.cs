// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ScheduledTaskEventArgument : global::Vmomi.Event.EntityEventArgument {
      public static new global::Vmomi.Event.ScheduledTaskEventArgument NewInstance() {
         return (global::Vmomi.Event.ScheduledTaskEventArgument)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.ScheduledTaskEventArgument));
      }
      protected global::Vmomi.Scheduler.ScheduledTask mScheduledTask;
      [global::QuabeVia.FilteredAsAttribute("scheduledTask")]
      public global::Vmomi.Scheduler.ScheduledTask ScheduledTask {
         get { return this.mScheduledTask; }
         set { this.mScheduledTask = value; }
      }
   }
}
