// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DrsExitedStandbyModeEvent : global::Vmomi.Event.ExitedStandbyModeEvent {
      public static new global::Vmomi.Event.DrsExitedStandbyModeEvent NewInstance() {
         return (global::Vmomi.Event.DrsExitedStandbyModeEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.DrsExitedStandbyModeEvent));
      }
   }
}
