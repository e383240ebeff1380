// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class GhostDvsProxySwitchDetectedEvent : global::Vmomi.Event.HostEvent {
      public static new global::Vmomi.Event.GhostDvsProxySwitchDetectedEvent NewInstance() {
         return (global::Vmomi.Event.GhostDvsProxySwitchDetectedEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.GhostDvsProxySwitchDetectedEvent));
      }
      protected global::QuabeVia.StringArray mSwitchUuid;
      [global::QuabeVia.FilteredAsAttribute("switchUuid")]
      public global::QuabeVia.StringArray SwitchUuid {
         get { return this.mSwitchUuid; }
         set { this.mSwitchUuid = value; }
      }
   }
}
