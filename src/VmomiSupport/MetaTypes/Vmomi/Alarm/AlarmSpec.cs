// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Alarm {
   /// <summary>
   /// Mirrors an alarm spec. Its leaves carry their value types, and its nested members return
   /// further containers, so paths can run on into the expression, the action and the setting.
   /// </summary>
   public class AlarmSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Alarm.AlarmSpec);
      public AlarmSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmSpec(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Name {
         // Name and Description are string leaves and Enabled is a plain bool, so these three
         // paths are typed without nullable wrappers.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Description {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Enabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool)); }
      }
      /// <summary>
      /// Returns the single-expression container. AndAlarmExpression instead exposes its
      /// expressions through AlarmExpressionArray.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmExpression Expression {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmExpression(this._Provider, this._Path + this._Resolver + "expression"); }
      }
      /// <summary>
      /// Typed as the AlarmAction mirror. AlarmTriggeringAction derives from that mirror and adds
      /// its own members.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmAction Action {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmAction(this._Provider, this._Path + this._Resolver + "action"); }
      }
      public global::QuabeVia.PropertyPath ActionFrequency {
         // Recorded as int?, whereas Enabled is a plain bool, so this leaf's type admits null.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "actionFrequency", typeof(int?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmSetting Setting {
         // Continues into AlarmSetting, whose ToleranceRange and ReportingFrequency names are then
         // appended after "setting".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmSetting(this._Provider, this._Path + this._Resolver + "setting"); }
      }
   }
   public class AlarmSpecArray : global::VmomiSupport.PropertyContainer {
      public AlarmSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Declares only Length; this class defines no indexer for single specs.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
