// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DrsExitStandbyModeFailedEvent : global::Vmomi.Event.ExitStandbyModeFailedEvent {
      public static new global::Vmomi.Event.DrsExitStandbyModeFailedEvent NewInstance() {
         return (global::Vmomi.Event.DrsExitStandbyModeFailedEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.DrsExitStandbyModeFailedEvent));
      }
   }
}
