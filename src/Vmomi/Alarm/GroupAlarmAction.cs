// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Alarm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class GroupAlarmAction : global::Vmomi.Alarm.AlarmAction {
      public static new global::Vmomi.Alarm.GroupAlarmAction NewInstance() {
         return (global::Vmomi.Alarm.GroupAlarmAction)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Alarm.GroupAlarmAction));
      }
      protected global::Vmomi.Alarm.AlarmActionArray mAction;
      [global::QuabeVia.FilteredAsAttribute("action")]
      public global::Vmomi.Alarm.AlarmActionArray Action {
         get { return this.mAction; }
         set { this.mAction = value; }
      }
   }
}
