// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Alarm {
   /// <summary>
   /// Mirrors an event-based alarm expression. It covers which event and object types it matches,
   /// an optional status, and a nested list of attribute comparisons, each with its own mirror
   /// type.
   /// </summary>
   public class EventAlarmExpression : global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmExpression {
      private static System.Type MirroredType = typeof(global::Vmomi.Alarm.EventAlarmExpression);
      public EventAlarmExpression(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Alarm.EventAlarmExpression PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.EventAlarmExpression(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.EventAlarmExpression.ComparisonArray Comparisons {
         // Goes into the nested ComparisonArray, which itself declares only Length.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.EventAlarmExpression.ComparisonArray(this._Provider, this._Path + this._Resolver + "comparisons"); }
      }
      public global::QuabeVia.PropertyPath EventType {
         // Recorded as System.Type, as is ObjectType below, while EventTypeId beside it is a
         // string leaf.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "eventType", typeof(System.Type)); }
      }
      public global::QuabeVia.PropertyPath EventTypeId {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "eventTypeId", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ObjectType {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "objectType", typeof(System.Type)); }
      }
      public global::QuabeVia.PropertyPath Status {
         // A nullable Status, unlike AlarmState.OverallStatus and the TransitionSpec states, so
         // this path's type admits null.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "status", typeof(global::Vmomi.ManagedEntity.Status?)); }
      }
      public class Comparison : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Comparison declares its own MirroredType, hiding the outer field inside its body, so
         /// GetMyType names the comparison type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Alarm.EventAlarmExpression.Comparison);
         public Comparison(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Alarm.EventAlarmExpression.Comparison PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.EventAlarmExpression.Comparison(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath AttributeName {
            // AttributeName, Operator and Value are all string leaves.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "attributeName", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Operator {
            // Operator is a string here, while MetricAlarmExpression and StateAlarmExpression type
            // their Operator with enums.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "operator", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Value {
            // Trace: EventAlarmExpression.Comparison.PropertyPath.Value joins the Comparison root
            // path, _Resolver and "value", typed as string.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "value", typeof(string)); }
         }
      }
      public class ComparisonArray : global::VmomiSupport.PropertyContainer {
         public ComparisonArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Outer array of event expressions, with only Length.
   /// </summary>
   public class EventAlarmExpressionArray : global::VmomiSupport.PropertyContainer {
      public EventAlarmExpressionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
