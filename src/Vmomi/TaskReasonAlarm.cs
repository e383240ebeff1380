// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class TaskReasonAlarm : global::Vmomi.TaskReason {
      public static new global::Vmomi.TaskReasonAlarm NewInstance() {
         return (global::Vmomi.TaskReasonAlarm)global::QuabeVia.DataObject.New(typeof(global::Vmomi.TaskReasonAlarm));
      }
      protected string mAlarmName = "";
      protected global::Vmomi.ManagedEntity mEntity;
      [global::QuabeVia.FilteredAsAttribute("alarmName")]
      public string AlarmName {
         get { return this.mAlarmName; }
         set { this.mAlarmName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("entity")]
      public global::Vmomi.ManagedEntity Entity {
         get { return this.mEntity; }
         set { this.mEntity = value; }
      }
   }
}
