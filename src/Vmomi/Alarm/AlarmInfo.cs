// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Alarm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AlarmInfo : global::Vmomi.Alarm.AlarmSpec {
      public static new global::Vmomi.Alarm.AlarmInfo NewInstance() {
         return (global::Vmomi.Alarm.AlarmInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Alarm.AlarmInfo));
      }
      protected string mKey = "";
      protected global::Vmomi.Alarm.Alarm mAlarm;
      protected global::Vmomi.ManagedEntity mEntity;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("alarm")]
      public global::Vmomi.Alarm.Alarm Alarm {
         get { return this.mAlarm; }
         set { this.mAlarm = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("entity")]
      public global::Vmomi.ManagedEntity Entity {
         get { return this.mEntity; }
         set { this.mEntity = value; }
      }
   }
}
