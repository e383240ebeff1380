// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Meta-type for sensor readings. Its leaves mix non-nullable value types (long for
   /// CurrentReading, int for UnitModifier) with string leaves.
   /// </summary>
   public class NumericSensorInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.NumericSensorInfo);
      public NumericSensorInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.NumericSensorInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NumericSensorInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      /// <summary>
      /// The C# name has a trailing underscore but the segment is "healthState". The member returns
      /// an ElementDescription meta-type rather than a leaf, so further segments can follow.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ElementDescription HealthState_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescription(this._Provider, this._Path + this._Resolver + "healthState"); }
      }
      /// <summary>
      /// typeof(long) rather than long?, so unlike the nullable leaves in the policy types, this
      /// value type admits no null.
      /// </summary>
      public global::QuabeVia.PropertyPath CurrentReading {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "currentReading", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath UnitModifier {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "unitModifier", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath BaseUnits {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "baseUnits", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath RateUnits {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "rateUnits", typeof(string)); }
      }
      /// <summary>
      /// Same pattern as HealthState_: the path segment is "sensorType", with no underscore.
      /// </summary>
      public global::QuabeVia.PropertyPath SensorType_ {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sensorType", typeof(string)); }
      }
   }
   /// <summary>
   /// Array companion whose only path is the untyped "length".
   /// </summary>
   public class NumericSensorInfoArray : global::VmomiSupport.PropertyContainer {
      public NumericSensorInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
