// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class TaskEvent : global::Vmomi.Event.Event {
      public static new global::Vmomi.Event.TaskEvent NewInstance() {
         return (global::Vmomi.Event.TaskEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.TaskEvent));
      }
      protected global::Vmomi.TaskInfo mInfo;
      [global::QuabeVia.FilteredAsAttribute("info")]
      public global::Vmomi.TaskInfo Info {
         get { return this.mInfo; }
         set { this.mInfo = value; }
      }
   }
}
