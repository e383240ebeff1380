// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Each property wraps a protected field and carries its wire name in FilteredAs.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NumericSensorInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// It hides the base NewInstance with a typed one. DataObject.New builds the object from the
      /// runtime type, and the result is cast back to NumericSensorInfo.
      /// </summary>
      public static new global::Vmomi.Host.NumericSensorInfo NewInstance() {
         return (global::Vmomi.Host.NumericSensorInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NumericSensorInfo));
      }
      /// <summary>
      /// Required strings start as "", while optional mRateUnits and mHealthState_ start null. A
      /// fresh object therefore has non-null Name, BaseUnits and SensorType_.
      /// </summary>
      protected string mName = "";
      protected global::Vmomi.ElementDescription mHealthState_;
      protected long mCurrentReading;
      protected int mUnitModifier;
      protected string mBaseUnits = "";
      protected string mRateUnits;
      protected string mSensorType_ = "";
      [global::QuabeVia.FilteredAsAttribute("name")]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      /// <summary>
      /// The trailing underscore is needed because the class also declares a nested enum
      /// HealthState, and C# does not allow a member to share its name with a nested type.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("healthState")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ElementDescription HealthState_ {
         get { return this.mHealthState_; }
         set { this.mHealthState_ = value; }
      }
      /// <summary>
      /// The reading and the modifier are stored raw as long and int, and nothing here combines
      /// them.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("currentReading")]
      public long CurrentReading {
         get { return this.mCurrentReading; }
         set { this.mCurrentReading = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("unitModifier")]
      public int UnitModifier {
         get { return this.mUnitModifier; }
         set { this.mUnitModifier = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("baseUnits")]
      public string BaseUnits {
         get { return this.mBaseUnits; }
         set { this.mBaseUnits = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("rateUnits")]
      [global::QuabeVia.OptionalAttribute()]
      public string RateUnits {
         get { return this.mRateUnits; }
         set { this.mRateUnits = value; }
      }
      /// <summary>
      /// This is a string, not the SensorType enum below, and nothing here converts between them.
      /// The underscore avoids the clash with the nested type name.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("sensorType")]
      public string SensorType_ {
         get { return this.mSensorType_; }
         set { this.mSensorType_ = value; }
      }
      public enum HealthState {
      }
      /// <summary>
      /// Members take values 0 to 4 in declaration order, from fan = 0 to voltage = 4.
      /// </summary>
      public enum SensorType {
         fan,
         other,
         power,
         thermal,
         voltage,
      }
   }
   /// <summary>
   /// The indexer casts GetElement results. Append, Insert and Remove cast to object so they reach
   /// the base overloads rather than calling themselves.
   /// </summary>
   [System.Serializable]
   public class NumericSensorInfoArray : global::QuabeVia.ArrayObject {
      public NumericSensorInfoArray() {
      }
      public NumericSensorInfoArray(int capacity) : base(capacity) {
      }
      public NumericSensorInfoArray(global::Vmomi.Host.NumericSensorInfo[] c) : base(c) {
      }
      public static implicit operator NumericSensorInfoArray(global::Vmomi.Host.NumericSensorInfo[] rhs) {
         return new NumericSensorInfoArray(rhs);
      }
      public new global::Vmomi.Host.NumericSensorInfo this[int index] {
         get { return (global::Vmomi.Host.NumericSensorInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.NumericSensorInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.NumericSensorInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.NumericSensorInfo item) {
         Remove((object)item);
      }
   }
}
