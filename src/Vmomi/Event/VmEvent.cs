// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmEvent : global::Vmomi.Event.Event {
      public static new global::Vmomi.Event.VmEvent NewInstance() {
         return (global::Vmomi.Event.VmEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.VmEvent));
      }
   }
}
