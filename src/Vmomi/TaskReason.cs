// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class TaskReason : global::Vmomi.DynamicData {
      public static new global::Vmomi.TaskReason NewInstance() {
         return (global::Vmomi.TaskReason)global::QuabeVia.DataObject.New(typeof(global::Vmomi.TaskReason));
      }
   }
}
