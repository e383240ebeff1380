// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Action {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Action : global::Vmomi.DynamicData {
      public static new global::Vmomi.Action.Action NewInstance() {
         return (global::Vmomi.Action.Action)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Action.Action));
      }
   }
}
