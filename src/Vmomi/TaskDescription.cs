// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class TaskDescription : global::Vmomi.DynamicData {
      public static new global::Vmomi.TaskDescription NewInstance() {
         return (global::Vmomi.TaskDescription)global::QuabeVia.DataObject.New(typeof(global::Vmomi.TaskDescription));
      }
      protected global::Vmomi.ElementDescriptionArray mMethodInfo;
      [global::QuabeVia.FilteredAsAttribute("methodInfo")]
      public global::Vmomi.ElementDescriptionArray MethodInfo {
         get { return this.mMethodInfo; }
         set { this.mMethodInfo = value; }
      }
   }
}
