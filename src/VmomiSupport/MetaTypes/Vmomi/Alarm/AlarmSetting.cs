// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Alarm {
   /// <summary>
   /// Mirrors an alarm setting as a DynamicData path node with two integer leaves.
   /// </summary>
   public class AlarmSetting : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Alarm.AlarmSetting);
      public AlarmSetting(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root of a chain for this type alone. A setting reached through AlarmSpec.Setting starts
      /// from the spec's path instead.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmSetting PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmSetting(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath ToleranceRange {
         // The leaf is typed int, not int?, unlike the optional integers in AlarmSpec and
         // MetricAlarmExpression. Trace: AlarmSpec.PropertyPath.Setting.ToleranceRange joins the
         // root path, _Resolver, "setting", _Resolver and "toleranceRange".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "toleranceRange", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath ReportingFrequency {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "reportingFrequency", typeof(int)); }
      }
   }
   public class AlarmSettingArray : global::VmomiSupport.PropertyContainer {
      public AlarmSettingArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Length is built without a value-type argument, unlike the typed leaves on the element
      /// types.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
