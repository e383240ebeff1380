// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AlarmEventArgument : global::Vmomi.Event.EntityEventArgument {
      public static new global::Vmomi.Event.AlarmEventArgument NewInstance() {
         return (global::Vmomi.Event.AlarmEventArgument)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.AlarmEventArgument));
      }
      protected global::Vmomi.Alarm.Alarm mAlarm;
      [global::QuabeVia.FilteredAsAttribute("alarm")]
      public global::Vmomi.Alarm.Alarm Alarm {
         get { return this.mAlarm; }
         set { this.mAlarm = value; }
      }
   }
}
