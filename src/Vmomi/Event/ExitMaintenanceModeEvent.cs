// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ExitMaintenanceModeEvent : global::Vmomi.Event.HostEvent {
      public static new global::Vmomi.Event.ExitMaintenanceModeEvent NewInstance() {
         return (global::Vmomi.Event.ExitMaintenanceModeEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.ExitMaintenanceModeEvent));
      }
   }
}
