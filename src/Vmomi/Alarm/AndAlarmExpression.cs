// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Alarm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AndAlarmExpression : global::Vmomi.Alarm.AlarmExpression {
      public static new global::Vmomi.Alarm.AndAlarmExpression NewInstance() {
         return (global::Vmomi.Alarm.AndAlarmExpression)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Alarm.AndAlarmExpression));
      }
      protected global::Vmomi.Alarm.AlarmExpressionArray mExpression;
      [global::QuabeVia.FilteredAsAttribute("expression")]
      public global::Vmomi.Alarm.AlarmExpressionArray Expression {
         get { return this.mExpression; }
         set { this.mExpression = value; }
      }
   }
}
