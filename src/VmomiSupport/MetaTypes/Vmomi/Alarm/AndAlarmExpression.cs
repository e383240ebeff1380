// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Alarm {
   /// <summary>
   /// Mirrors an AND expression as a subtype of the AlarmExpression mirror. Its single member leads
   /// to its list of sub-expressions.
   /// </summary>
   public class AndAlarmExpression : global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmExpression {
      private static System.Type MirroredType = typeof(global::Vmomi.Alarm.AndAlarmExpression);
      public AndAlarmExpression(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Alarm.AndAlarmExpression PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AndAlarmExpression(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmExpressionArray Expression {
         // Returns the AlarmExpressionArray container. Paths into the sub-expressions are
         // therefore shaped by that array type rather than by this class.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmExpressionArray(this._Provider, this._Path + this._Resolver + "expression"); }
      }
   }
   /// <summary>
   /// Array of AND expressions, exposing only Length.
   /// </summary>
   public class AndAlarmExpressionArray : global::VmomiSupport.PropertyContainer {
      public AndAlarmExpressionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
