// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmRemoteConsoleDisconnectedEvent : global::Vmomi.Event.Event {
      public static new global::Vmomi.Event.VmRemoteConsoleDisconnectedEvent NewInstance() {
         return (global::Vmomi.Event.VmRemoteConsoleDisconnectedEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.VmRemoteConsoleDisconnectedEvent));
      }
   }
}
