// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Alarm {
   /// <summary>
   /// Compares one performance metric against yellow and red thresholds. Operator, Type and Metric
   /// are the members not marked optional; the four threshold values are optional.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class MetricAlarmExpression : global::Vmomi.Alarm.AlarmExpression {
      public static new global::Vmomi.Alarm.MetricAlarmExpression NewInstance() {
         return (global::Vmomi.Alarm.MetricAlarmExpression)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Alarm.MetricAlarmExpression));
      }
      /// <summary>
      /// When never assigned, this holds 0, which is IsAbove, the first member of MetricOperator.
      /// </summary>
      protected global::Vmomi.Alarm.MetricAlarmExpression.MetricOperator mOperator;
      protected System.Type mType;
      protected global::Vmomi.PerformanceManager.MetricId mMetric;
      /// <summary>
      /// The thresholds and their intervals are int? so that null means "not set". This keeps an
      /// unset threshold distinct from a threshold of 0.
      /// </summary>
      protected int? mYellow;
      protected int? mYellowInterval;
      protected int? mRed;
      protected int? mRedInterval;
      [global::QuabeVia.FilteredAsAttribute("operator")]
      public global::Vmomi.Alarm.MetricAlarmExpression.MetricOperator Operator {
         get { return this.mOperator; }
         set { this.mOperator = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("type")]
      public System.Type Type {
         get { return this.mType; }
         set { this.mType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("metric")]
      public global::Vmomi.PerformanceManager.MetricId Metric {
         get { return this.mMetric; }
         set { this.mMetric = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("yellow")]
      [global::QuabeVia.OptionalAttribute()]
      public int? Yellow {
         get { return this.mYellow; }
         set { this.mYellow = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("yellowInterval")]
      [global::QuabeVia.OptionalAttribute()]
      public int? YellowInterval {
         get { return this.mYellowInterval; }
         set { this.mYellowInterval = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("red")]
      [global::QuabeVia.OptionalAttribute()]
      public int? Red {
         get { return this.mRed; }
         set { this.mRed = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("redInterval")]
      [global::QuabeVia.OptionalAttribute()]
      public int? RedInterval {
         get { return this.mRedInterval; }
         set { this.mRedInterval = value; }
      }
      public enum MetricOperator {
         IsAbove,
         IsBelow,
      }
   }
}
