// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Alarm {
   /// <summary>
   /// Compares a state path on objects of Type against yellow and red values using StateOperator.
   /// Here Yellow and Red are strings, unlike the int? thresholds of MetricAlarmExpression.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StateAlarmExpression : global::Vmomi.Alarm.AlarmExpression {
      public static new global::Vmomi.Alarm.StateAlarmExpression NewInstance() {
         return (global::Vmomi.Alarm.StateAlarmExpression)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Alarm.StateAlarmExpression));
      }
      /// <summary>
      /// Defaults to IsEqual, the member with value 0, until it is set.
      /// </summary>
      protected global::Vmomi.Alarm.StateAlarmExpression.StateOperator mOperator;
      protected System.Type mType;
      /// <summary>
      /// StatePath starts as an empty string, while the optional Yellow and Red start null. A null
      /// threshold therefore means "unset", while an unset path reads as empty.
      /// </summary>
      protected string mStatePath = "";
      protected string mYellow;
      protected string mRed;
      [global::QuabeVia.FilteredAsAttribute("operator")]
      public global::Vmomi.Alarm.StateAlarmExpression.StateOperator Operator {
         get { return this.mOperator; }
         set { this.mOperator = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("type")]
      public System.Type Type {
         get { return this.mType; }
         set { this.mType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("statePath")]
      public string StatePath {
         get { return this.mStatePath; }
         set { this.mStatePath = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("yellow")]
      [global::QuabeVia.OptionalAttribute()]
      public string Yellow {
         get { return this.mYellow; }
         set { this.mYellow = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("red")]
      [global::QuabeVia.OptionalAttribute()]
      public string Red {
         get { return this.mRed; }
         set { this.mRed = value; }
      }
      public enum StateOperator {
         IsEqual,
         IsUnEqual,
      }
   }
}
