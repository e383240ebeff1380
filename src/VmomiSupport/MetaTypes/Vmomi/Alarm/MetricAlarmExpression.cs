// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Alarm {
   /// <summary>
   /// Mirrors a metric threshold expression. It covers the operator, the object type, the metric
   /// id, and yellow and red thresholds, each with its own interval.
   /// </summary>
   public class MetricAlarmExpression : global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmExpression {
      private static System.Type MirroredType = typeof(global::Vmomi.Alarm.MetricAlarmExpression);
      public MetricAlarmExpression(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Alarm.MetricAlarmExpression PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.MetricAlarmExpression(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Operator {
         // Typed with the server class's nested MetricOperator enum rather than a string.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "operator", typeof(global::Vmomi.Alarm.MetricAlarmExpression.MetricOperator)); }
      }
      public global::QuabeVia.PropertyPath Type {
         // Type is a System.Type leaf, matching ObjectType in EventAlarmExpression.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(System.Type)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricId Metric {
         // Continues into the PerformanceManager MetricId mirror, so the metric's own member names
         // are appended after "metric".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricId(this._Provider, this._Path + this._Resolver + "metric"); }
      }
      public global::QuabeVia.PropertyPath Yellow {
         // Thresholds and intervals are all int?, so each of the four paths admits null
         // independently. StateAlarmExpression, by contrast, types its Yellow and Red as strings.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "yellow", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath YellowInterval {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "yellowInterval", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath Red {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "red", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath RedInterval {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "redInterval", typeof(int?)); }
      }
   }
   /// <summary>
   /// Array of metric expressions, with only Length.
   /// </summary>
   public class MetricAlarmExpressionArray : global::VmomiSupport.PropertyContainer {
      public MetricAlarmExpressionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
