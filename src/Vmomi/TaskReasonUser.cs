// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class TaskReasonUser : global::Vmomi.TaskReason {
      public static new global::Vmomi.TaskReasonUser NewInstance() {
         return (global::Vmomi.TaskReasonUser)global::QuabeVia.DataObject.New(typeof(global::Vmomi.TaskReasonUser));
      }
      protected string mUserName = "";
      [global::QuabeVia.FilteredAsAttribute("userName")]
      public string UserName {
         get { return this.mUserName; }
         set { this.mUserName = value; }
      }
   }
}
