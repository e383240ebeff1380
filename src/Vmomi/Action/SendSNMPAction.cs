// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Action {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SendSNMPAction : global::Vmomi.Action.Action {
      public static new global::Vmomi.Action.SendSNMPAction NewInstance() {
         return (global::Vmomi.Action.SendSNMPAction)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Action.SendSNMPAction));
      }
   }
}
