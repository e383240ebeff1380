// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Alarm {
   /// <summary>
   /// Mirrors a state-based expression that compares the value at a state path against yellow and
   /// red values.
   /// </summary>
   public class StateAlarmExpression : global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmExpression {
      private static System.Type MirroredType = typeof(global::Vmomi.Alarm.StateAlarmExpression);
      public StateAlarmExpression(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Alarm.StateAlarmExpression PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.StateAlarmExpression(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Operator {
         // Typed with the server's nested StateOperator enum.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "operator", typeof(global::Vmomi.Alarm.StateAlarmExpression.StateOperator)); }
      }
      public global::QuabeVia.PropertyPath Type {
         // Type is a System.Type leaf, as in MetricAlarmExpression.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(System.Type)); }
      }
      public global::QuabeVia.PropertyPath StatePath {
         // StatePath, Yellow and Red are all string leaves, so the thresholds here carry no
         // numeric type, unlike MetricAlarmExpression.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "statePath", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Yellow {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "yellow", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Red {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "red", typeof(string)); }
      }
   }
   /// <summary>
   /// Array of state expressions, with only Length.
   /// </summary>
   public class StateAlarmExpressionArray : global::VmomiSupport.PropertyContainer {
      public StateAlarmExpressionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
