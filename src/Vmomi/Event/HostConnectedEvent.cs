// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HostConnectedEvent : global::Vmomi.Event.HostEvent {
      public static new global::Vmomi.Event.HostConnectedEvent NewInstance() {
         return (global::Vmomi.Event.HostConnectedEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.HostConnectedEvent));
      }
   }
}
