// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Data object whose six values are read and written through plain properties over protected
   /// fields. Each property's FilteredAs attribute carries the lower-camel name used for that
   /// value, for example Key as "key".
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HistoricalInterval : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance with a typed version. It asks DataObject.New for an instance of
      /// this exact type and casts the result, so callers need no cast of their own.
      /// </summary>
      public static new global::Vmomi.HistoricalInterval NewInstance() {
         return (global::Vmomi.HistoricalInterval)global::QuabeVia.DataObject.New(typeof(global::Vmomi.HistoricalInterval));
      }
      protected int mKey;
      protected int mSamplingPeriod;
      /// <summary>
      /// Starts as an empty string rather than null, so Name reads non-null until someone assigns
      /// null.
      /// </summary>
      protected string mName = "";
      protected int mLength;
      /// <summary>
      /// Nullable, matching the Optional attribute on Level. Null means no level was given, while
      /// the other ints default to 0.
      /// </summary>
      protected int? mLevel;
      protected bool mEnabled;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public int Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("samplingPeriod")]
      public int SamplingPeriod {
         get { return this.mSamplingPeriod; }
         set { this.mSamplingPeriod = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("name")]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("length")]
      public int Length {
         get { return this.mLength; }
         set { this.mLength = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("level")]
      [global::QuabeVia.OptionalAttribute()]
      public int? Level {
         get { return this.mLevel; }
         set { this.mLevel = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("enabled")]
      public bool Enabled {
         get { return this.mEnabled; }
         set { this.mEnabled = value; }
      }
   }
   /// <summary>
   /// Typed wrapper over ArrayObject for HistoricalInterval elements. The implicit operator lets a
   /// HistoricalInterval[] be passed wherever this wrapper is expected.
   /// </summary>
   [System.Serializable]
   public class HistoricalIntervalArray : global::QuabeVia.ArrayObject {
      public HistoricalIntervalArray() {
      }
      public HistoricalIntervalArray(int capacity) : base(capacity) {
      }
      public HistoricalIntervalArray(global::Vmomi.HistoricalInterval[] c) : base(c) {
      }
      public static implicit operator HistoricalIntervalArray(global::Vmomi.HistoricalInterval[] rhs) {
         return new HistoricalIntervalArray(rhs);
      }
      /// <summary>
      /// Read-only typed indexer that hides the base one and casts each element. An element of
      /// another type throws InvalidCastException here.
      /// </summary>
      public new global::Vmomi.HistoricalInterval this[int index] {
         get { return (global::Vmomi.HistoricalInterval)GetElement(index); }
      }
      public void Append(global::Vmomi.HistoricalInterval item) {
         // The object cast makes the call bind to the base overload. Without it, overload
         // resolution would pick this method again and recurse forever.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.HistoricalInterval val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.HistoricalInterval item) {
         Remove((object)item);
      }
   }
}
