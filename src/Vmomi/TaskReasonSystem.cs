// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class TaskReasonSystem : global::Vmomi.TaskReason {
      public static new global::Vmomi.TaskReasonSystem NewInstance() {
         return (global::Vmomi.TaskReasonSystem)global::QuabeVia.DataObject.New(typeof(global::Vmomi.TaskReasonSystem));
      }
   }
}
