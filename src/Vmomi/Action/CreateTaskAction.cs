// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Action {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CreateTaskAction : global::Vmomi.Action.Action {
      public static new global::Vmomi.Action.CreateTaskAction NewInstance() {
         return (global::Vmomi.Action.CreateTaskAction)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Action.CreateTaskAction));
      }
      protected string mTaskTypeId = "";
      [global::QuabeVia.FilteredAsAttribute("taskTypeId")]
      public string TaskTypeId {
         get { return this.mTaskTypeId; }
         set { this.mTaskTypeId = value; }
      }
   }
}
