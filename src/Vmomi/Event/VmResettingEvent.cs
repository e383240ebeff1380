// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmResettingEvent : global::Vmomi.Event.VmEvent {
      public static new global::Vmomi.Event.VmResettingEvent NewInstance() {
         return (global::Vmomi.Event.VmResettingEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.VmResettingEvent));
      }
   }
}
