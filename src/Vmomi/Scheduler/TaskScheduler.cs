// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Scheduler {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class TaskScheduler : global::Vmomi.DynamicData {
      public static new global::Vmomi.Scheduler.TaskScheduler NewInstance() {
         return (global::Vmomi.Scheduler.TaskScheduler)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Scheduler.TaskScheduler));
      }
   }
}
