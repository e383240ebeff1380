// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Client-side handle for the server's performance manager. Each server operation appears as a
   /// pair of overloads. One passes a MetaTypes descriptor to InvokeMethod or InvokePropertyGet and
   /// casts the object it returns to the declared result type. The other, marked Async, passes a
   /// return handler along with the same descriptor and argument array, and returns the invocation
   /// object instead of a result. The nested classes are the data objects and typed arrays these
   /// calls take and return. When one overload of a pair changes, the other must change with it.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PerformanceManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Because this constructor is protected internal, only code in this assembly or in a derived
      /// class can create an instance with new.
      /// </summary>
      protected internal PerformanceManager() {
      }
      /// <summary>
      /// Synchronous read of the perfCounter property. The accessor name must stay the same as the
      /// PropertyPath.PerfCounter entry passed below, and the Async overload carries the same name.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("perfCounter")]
      public global::Vmomi.PerformanceManager.CounterInfoArray GetPerfCounter() {
         // The base call returns object. In the cast on the next line, null passes through as
         // null, and an object of any other type throws InvalidCastException.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.PropertyPath.PerfCounter);
         return (global::Vmomi.PerformanceManager.CounterInfoArray)rv;
      }
      /// <summary>
      /// Asynchronous counterpart of GetPerfCounter(). It uses the same accessor name and property
      /// path, but hands the result to h rather than returning it.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("perfCounter")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetPerfCounter(global::QuabeVia.PropertyInvocationReturnHandler h) {
         // Returns the PropertyInvocation built by the base class, not the counter array itself.
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.PropertyPath.PerfCounter);
      }
      /// <summary>
      /// Sends one managed object to the server and casts the reply to ProviderSummary. A reply of
      /// any other type throws InvalidCastException at the cast.
      /// </summary>
      public global::Vmomi.PerformanceManager.ProviderSummary QueryProviderSummary(global::QuabeVia.ManagedObject entity) {
         // Each argument's position in the array is its parameter position. The Async overload
         // builds the identical one-element array.
         object[] args = new object[] {entity};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.QueryProviderSummary, args);
         return (global::Vmomi.PerformanceManager.ProviderSummary)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryProviderSummary(global::QuabeVia.ManagedObject entity, global::QuabeVia.MethodInvocationReturnHandler h) {
         // Same argument layout as the synchronous overload. Only the handler and the returned
         // MethodInvocation differ.
         object[] args = new object[] {entity};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.QueryProviderSummary, args);
      }
      /// <summary>
      /// The three optional parameters are nullable. When one is passed as null, boxing it into the
      /// object array yields a null reference, so that slot goes out as null and no default is
      /// filled in here. For example, QueryAvailableMetric(e, null, null, 300) builds the array {e,
      /// null, null, 300}.
      /// </summary>
      public global::Vmomi.PerformanceManager.MetricIdArray QueryAvailableMetric(global::QuabeVia.ManagedObject entity, [global::QuabeVia.OptionalAttribute()]System.DateTime? beginTime, [global::QuabeVia.OptionalAttribute()]System.DateTime? endTime, [global::QuabeVia.OptionalAttribute()]int? intervalId) {
         // The order entity, beginTime, endTime, intervalId must stay the same here and in the
         // Async overload at the next pair of lines.
         object[] args = new object[] {entity, beginTime, endTime, intervalId};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.QueryAvailableMetric, args);
         return (global::Vmomi.PerformanceManager.MetricIdArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryAvailableMetric(global::QuabeVia.ManagedObject entity, [global::QuabeVia.OptionalAttribute()]System.DateTime? beginTime, [global::QuabeVia.OptionalAttribute()]System.DateTime? endTime, [global::QuabeVia.OptionalAttribute()]int? intervalId, global::QuabeVia.MethodInvocationReturnHandler h) {
         // Keep this array identical to the one in the synchronous QueryAvailableMetric, slot for
         // slot.
         object[] args = new object[] {entity, beginTime, endTime, intervalId};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.QueryAvailableMetric, args);
      }
      /// <summary>
      /// Takes a QuerySpecArray. Because of that class's implicit operator, a plain QuerySpec[] can
      /// be passed directly, as in QueryStats(new[] { spec }). Each element of the result is typed
      /// as EntityMetricBase, so callers test for EntityMetric or EntityMetricCSV before reading
      /// samples.
      /// </summary>
      public global::Vmomi.PerformanceManager.EntityMetricBaseArray QueryStats(global::Vmomi.PerformanceManager.QuerySpecArray querySpec) {
         // The whole QuerySpecArray fills a single slot; it is not spread across the argument
         // array.
         object[] args = new object[] {querySpec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.QueryStats, args);
         return (global::Vmomi.PerformanceManager.EntityMetricBaseArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryStats(global::Vmomi.PerformanceManager.QuerySpecArray querySpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         // Same single-slot layout as the synchronous QueryStats.
         object[] args = new object[] {querySpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.QueryStats, args);
      }
      /// <summary>
      /// Unlike QueryStats, this takes one QuerySpec, not an array. It returns a single
      /// CompositeEntityMetric that pairs a parent result with child results.
      /// </summary>
      public global::Vmomi.PerformanceManager.CompositeEntityMetric QueryCompositeStats(global::Vmomi.PerformanceManager.QuerySpec querySpec) {
         object[] args = new object[] {querySpec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.QueryCompositeStats, args);
         return (global::Vmomi.PerformanceManager.CompositeEntityMetric)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryCompositeStats(global::Vmomi.PerformanceManager.QuerySpec querySpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         // Same single-slot argument layout as the synchronous QueryCompositeStats.
         object[] args = new object[] {querySpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.QueryCompositeStats, args);
      }
      /// <summary>
      /// Synchronous read of historicalInterval. The accessor name and
      /// PropertyPath.HistoricalInterval are shared with the Async overload below.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("historicalInterval")]
      public global::Vmomi.HistoricalIntervalArray GetHistoricalInterval() {
         // The cast throws InvalidCastException if the base returns something other than a
         // HistoricalIntervalArray; null passes through.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.PropertyPath.HistoricalInterval);
         return (global::Vmomi.HistoricalIntervalArray)rv;
      }
      /// <summary>
      /// Asynchronous form of GetHistoricalInterval(). It returns a PropertyInvocation, and the
      /// value goes to h.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("historicalInterval")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetHistoricalInterval(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.PropertyPath.HistoricalInterval);
      }
      /// <summary>
      /// Synchronous read of the description property, cast to PerformanceDescription.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("description")]
      public global::Vmomi.PerformanceDescription GetDescription() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.PropertyPath.Description);
         return (global::Vmomi.PerformanceDescription)rv;
      }
      /// <summary>
      /// Asynchronous form of GetDescription(), sharing its accessor name and property path.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("description")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDescription(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.PropertyPath.Description);
      }
      /// <summary>
      /// The only member is csv. QuerySpec.Format is typed as a string, not as this enum, so
      /// Format.csv.ToString(), which yields "csv", is the text to store there.
      /// </summary>
      public enum Format {
         csv,
      }
      /// <summary>
      /// Data object describing one counter. Each public property reads and writes a protected
      /// m-prefixed field. The FilteredAs name on each property is kept as written, so renaming a
      /// C# property leaves that name unchanged.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class CounterInfo : global::Vmomi.DynamicData {
         /// <summary>
         /// The new modifier hides the inherited NewInstance, so calling it on CounterInfo returns
         /// a CounterInfo. DataObject.New is given this exact type, and the cast throws if it
         /// returns anything else.
         /// </summary>
         public static new global::Vmomi.PerformanceManager.CounterInfo NewInstance() {
            return (global::Vmomi.PerformanceManager.CounterInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.PerformanceManager.CounterInfo));
         }
         /// <summary>
         /// Non-nullable, so an unset key reads 0. Compare mLevel, which reads null until set.
         /// </summary>
         protected int mKey;
         /// <summary>
         /// The three ElementDescription references start as null until a caller or the server sets
         /// them.
         /// </summary>
         protected global::Vmomi.ElementDescription mNameInfo;
         protected global::Vmomi.ElementDescription mGroupInfo;
         protected global::Vmomi.ElementDescription mUnitInfo;
         /// <summary>
         /// The trailing underscore on this field and on the RollupType_ property is needed because
         /// C# forbids a class from declaring a property with the same name as one of its nested
         /// types; the nested enum is called RollupType.
         /// </summary>
         protected global::Vmomi.PerformanceManager.CounterInfo.RollupType mRollupType_;
         protected global::Vmomi.PerformanceManager.CounterInfo.StatsType mStatsType_;
         /// <summary>
         /// Nullable and marked Optional on its property, so null stands for an absent level.
         /// </summary>
         protected int? mLevel;
         /// <summary>
         /// The FilteredAs name is the camel-case form of the property name. The same pattern holds
         /// for every data object in this class.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("key")]
         public int Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("nameInfo")]
         public global::Vmomi.ElementDescription NameInfo {
            get { return this.mNameInfo; }
            set { this.mNameInfo = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("groupInfo")]
         public global::Vmomi.ElementDescription GroupInfo {
            get { return this.mGroupInfo; }
            set { this.mGroupInfo = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("unitInfo")]
         public global::Vmomi.ElementDescription UnitInfo {
            get { return this.mUnitInfo; }
            set { this.mUnitInfo = value; }
         }
         /// <summary>
         /// Reads and writes mRollupType_. A fresh CounterInfo reads average here, because the
         /// field defaults to 0 and average is the first enum member.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("rollupType")]
         public global::Vmomi.PerformanceManager.CounterInfo.RollupType RollupType_ {
            get { return this.mRollupType_; }
            set { this.mRollupType_ = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("statsType")]
         public global::Vmomi.PerformanceManager.CounterInfo.StatsType StatsType_ {
            get { return this.mStatsType_; }
            set { this.mStatsType_ = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("level")]
         [global::QuabeVia.OptionalAttribute()]
         public int? Level {
            get { return this.mLevel; }
            set { this.mLevel = value; }
         }
         /// <summary>
         /// None of the members has an explicit value, so they take 0, 1 and 2 in declaration
         /// order. Reordering them changes the numeric value of every stored rollup.
         /// </summary>
         public enum RollupType {
            average,
            latest,
            summation,
         }
         public enum StatsType {
         }
      }
      /// <summary>
      /// Typed wrapper over ArrayObject for CounterInfo elements. GetPerfCounter casts its result
      /// to this type.
      /// </summary>
      [System.Serializable]
      public class CounterInfoArray : global::QuabeVia.ArrayObject {
         /// <summary>
         /// Creates an empty array.
         /// </summary>
         public CounterInfoArray() {
         }
         /// <summary>
         /// The capacity is passed to the base class; the shown code gives no other meaning to it.
         /// </summary>
         public CounterInfoArray(int capacity) : base(capacity) {
         }
         /// <summary>
         /// Takes the elements of c through the base constructor.
         /// </summary>
         public CounterInfoArray(global::Vmomi.PerformanceManager.CounterInfo[] c) : base(c) {
         }
         /// <summary>
         /// Lets a CounterInfo[] be used wherever a CounterInfoArray is expected, by building a new
         /// wrapper around the array.
         /// </summary>
         public static implicit operator CounterInfoArray(global::Vmomi.PerformanceManager.CounterInfo[] rhs) {
            return new CounterInfoArray(rhs);
         }
         /// <summary>
         /// Hides the base indexer and is read-only. It casts the stored element, so an element of
         /// another type throws InvalidCastException when it is read here.
         /// </summary>
         public new global::Vmomi.PerformanceManager.CounterInfo this[int index] {
            get { return (global::Vmomi.PerformanceManager.CounterInfo)GetElement(index); }
         }
         /// <summary>
         /// The cast to object is required. Without it, Append(item) would bind to this same typed
         /// overload and recurse until the stack overflows, because C# prefers an applicable method
         /// of the derived class over the base's object overload.
         /// </summary>
         public void Append(global::Vmomi.PerformanceManager.CounterInfo item) {
            Append((object)item);
         }
         /// <summary>
         /// The object cast routes the call to the base Insert. Without it, the call would resolve
         /// back to this overload.
         /// </summary>
         public void Insert(int index, global::Vmomi.PerformanceManager.CounterInfo val) {
            Insert(index, (object)val);
         }
         /// <summary>
         /// Same pattern: the object cast sends the call to the base Remove instead of back to this
         /// method.
         /// </summary>
         public void Remove(global::Vmomi.PerformanceManager.CounterInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Result of QueryProviderSummary. Both flags default to false when never set. RefreshRate is
      /// the only optional member.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ProviderSummary : global::Vmomi.DynamicData {
         public static new global::Vmomi.PerformanceManager.ProviderSummary NewInstance() {
            return (global::Vmomi.PerformanceManager.ProviderSummary)global::QuabeVia.DataObject.New(typeof(global::Vmomi.PerformanceManager.ProviderSummary));
         }
         protected bool mCurrentSupported;
         protected bool mSummarySupported;
         /// <summary>
         /// Null means no refresh rate was given. It is never substituted with 0.
         /// </summary>
         protected int? mRefreshRate;
         [global::QuabeVia.FilteredAsAttribute("currentSupported")]
         public bool CurrentSupported {
            get { return this.mCurrentSupported; }
            set { this.mCurrentSupported = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("summarySupported")]
         public bool SummarySupported {
            get { return this.mSummarySupported; }
            set { this.mSummarySupported = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("refreshRate")]
         [global::QuabeVia.OptionalAttribute()]
         public int? RefreshRate {
            get { return this.mRefreshRate; }
            set { this.mRefreshRate = value; }
         }
      }
      /// <summary>
      /// Identifies one metric as a counter id plus an instance string. QuerySpec.MetricId lists
      /// these, and MetricSeries.Id carries one back.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class MetricId : global::Vmomi.DynamicData {
         public static new global::Vmomi.PerformanceManager.MetricId NewInstance() {
            return (global::Vmomi.PerformanceManager.MetricId)global::QuabeVia.DataObject.New(typeof(global::Vmomi.PerformanceManager.MetricId));
         }
         /// <summary>
         /// Non-nullable, so an unset counter id reads 0.
         /// </summary>
         protected int mCounterId;
         /// <summary>
         /// Initialised so that a new MetricId reads a non-null Instance before any assignment. The
         /// setter still accepts null.
         /// </summary>
         protected string mInstance = "";
         [global::QuabeVia.FilteredAsAttribute("counterId")]
         public int CounterId {
            get { return this.mCounterId; }
            set { this.mCounterId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("instance")]
         public string Instance {
            get { return this.mInstance; }
            set { this.mInstance = value; }
         }
      }
      [System.Serializable]
      public class MetricIdArray : global::QuabeVia.ArrayObject {
         public MetricIdArray() {
         }
         public MetricIdArray(int capacity) : base(capacity) {
         }
         public MetricIdArray(global::Vmomi.PerformanceManager.MetricId[] c) : base(c) {
         }
         public static implicit operator MetricIdArray(global::Vmomi.PerformanceManager.MetricId[] rhs) {
            return new MetricIdArray(rhs);
         }
         public new global::Vmomi.PerformanceManager.MetricId this[int index] {
            get { return (global::Vmomi.PerformanceManager.MetricId)GetElement(index); }
         }
         public void Append(global::Vmomi.PerformanceManager.MetricId item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.PerformanceManager.MetricId val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.PerformanceManager.MetricId item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// One query for QueryStats or QueryCompositeStats. Entity has no Optional attribute. Every
      /// other member is nullable or a reference, and reads null until set.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class QuerySpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.PerformanceManager.QuerySpec NewInstance() {
            return (global::Vmomi.PerformanceManager.QuerySpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.PerformanceManager.QuerySpec));
         }
         /// <summary>
         /// The managed object the query is about. It is the one member not marked Optional.
         /// </summary>
         protected global::QuabeVia.ManagedObject mEntity;
         protected System.DateTime? mStartTime;
         protected System.DateTime? mEndTime;
         /// <summary>
         /// Nullable, so null means no sample limit was given.
         /// </summary>
         protected int? mMaxSample;
         /// <summary>
         /// A null array leaves the metric list unset. It is distinct from an empty MetricIdArray.
         /// </summary>
         protected global::Vmomi.PerformanceManager.MetricIdArray mMetricId;
         protected int? mIntervalId;
         /// <summary>
         /// Plain text rather than the Format enum. Any string is accepted here, and csv is the
         /// only value the enum names.
         /// </summary>
         protected string mFormat;
         [global::QuabeVia.FilteredAsAttribute("entity")]
         public global::QuabeVia.ManagedObject Entity {
            get { return this.mEntity; }
            set { this.mEntity = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("startTime")]
         [global::QuabeVia.OptionalAttribute()]
         public System.DateTime? StartTime {
            get { return this.mStartTime; }
            set { this.mStartTime = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("endTime")]
         [global::QuabeVia.OptionalAttribute()]
         public System.DateTime? EndTime {
            get { return this.mEndTime; }
            set { this.mEndTime = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("maxSample")]
         [global::QuabeVia.OptionalAttribute()]
         public int? MaxSample {
            get { return this.mMaxSample; }
            set { this.mMaxSample = value; }
         }
         /// <summary>
         /// This property shares its name with the nested type PerformanceManager.MetricId. Inside
         /// QuerySpec the simple name MetricId therefore binds to this property, which is why the
         /// type is written fully qualified.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("metricId")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.PerformanceManager.MetricIdArray MetricId {
            get { return this.mMetricId; }
            set { this.mMetricId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("intervalId")]
         [global::QuabeVia.OptionalAttribute()]
         public int? IntervalId {
            get { return this.mIntervalId; }
            set { this.mIntervalId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("format")]
         [global::QuabeVia.OptionalAttribute()]
         public string Format {
            get { return this.mFormat; }
            set { this.mFormat = value; }
         }
      }
      /// <summary>
      /// Typed wrapper for QuerySpec elements, used as the argument of QueryStats.
      /// </summary>
      [System.Serializable]
      public class QuerySpecArray : global::QuabeVia.ArrayObject {
         public QuerySpecArray() {
         }
         public QuerySpecArray(int capacity) : base(capacity) {
         }
         public QuerySpecArray(global::Vmomi.PerformanceManager.QuerySpec[] c) : base(c) {
         }
         /// <summary>
         /// The conversion that lets QueryStats accept a plain QuerySpec[].
         /// </summary>
         public static implicit operator QuerySpecArray(global::Vmomi.PerformanceManager.QuerySpec[] rhs) {
            return new QuerySpecArray(rhs);
         }
         /// <summary>
         /// The cast throws InvalidCastException for an element that is not a QuerySpec.
         /// </summary>
         public new global::Vmomi.PerformanceManager.QuerySpec this[int index] {
            get { return (global::Vmomi.PerformanceManager.QuerySpec)GetElement(index); }
         }
         /// <summary>
         /// The object casts in these three methods direct each call to the base class. Without
         /// them, each method would call itself.
         /// </summary>
         public void Append(global::Vmomi.PerformanceManager.QuerySpec item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.PerformanceManager.QuerySpec val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.PerformanceManager.QuerySpec item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Describes one sample. Timestamp is a non-nullable DateTime, so an unset value reads
      /// DateTime.MinValue, and Interval reads 0.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class SampleInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.PerformanceManager.SampleInfo NewInstance() {
            return (global::Vmomi.PerformanceManager.SampleInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.PerformanceManager.SampleInfo));
         }
         protected System.DateTime mTimestamp;
         protected int mInterval;
         [global::QuabeVia.FilteredAsAttribute("timestamp")]
         public System.DateTime Timestamp {
            get { return this.mTimestamp; }
            set { this.mTimestamp = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("interval")]
         public int Interval {
            get { return this.mInterval; }
            set { this.mInterval = value; }
         }
      }
      /// <summary>
      /// Typed wrapper for SampleInfo elements, held by EntityMetric.SampleInfo.
      /// </summary>
      [System.Serializable]
      public class SampleInfoArray : global::QuabeVia.ArrayObject {
         public SampleInfoArray() {
         }
         public SampleInfoArray(int capacity) : base(capacity) {
         }
         public SampleInfoArray(global::Vmomi.PerformanceManager.SampleInfo[] c) : base(c) {
         }
         public static implicit operator SampleInfoArray(global::Vmomi.PerformanceManager.SampleInfo[] rhs) {
            return new SampleInfoArray(rhs);
         }
         public new global::Vmomi.PerformanceManager.SampleInfo this[int index] {
            // The read-only indexer casts each element to SampleInfo.
            get { return (global::Vmomi.PerformanceManager.SampleInfo)GetElement(index); }
         }
         public void Append(global::Vmomi.PerformanceManager.SampleInfo item) {
            // The object casts here and in Insert and Remove keep the calls from resolving back to
            // these overloads.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.PerformanceManager.SampleInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.PerformanceManager.SampleInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Base of IntSeries and MetricSeriesCSV. It holds only the metric id, and each subclass adds
      /// its own Value with a different type.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class MetricSeries : global::Vmomi.DynamicData {
         public static new global::Vmomi.PerformanceManager.MetricSeries NewInstance() {
            return (global::Vmomi.PerformanceManager.MetricSeries)global::QuabeVia.DataObject.New(typeof(global::Vmomi.PerformanceManager.MetricSeries));
         }
         protected global::Vmomi.PerformanceManager.MetricId mId;
         [global::QuabeVia.FilteredAsAttribute("id")]
         public global::Vmomi.PerformanceManager.MetricId Id {
            get { return this.mId; }
            set { this.mId = value; }
         }
      }
      /// <summary>
      /// Because IntSeries and MetricSeriesCSV both derive from MetricSeries, this array can hold
      /// either. Its indexer returns the base type, so callers test the element type before reading
      /// Value.
      /// </summary>
      [System.Serializable]
      public class MetricSeriesArray : global::QuabeVia.ArrayObject {
         public MetricSeriesArray() {
         }
         public MetricSeriesArray(int capacity) : base(capacity) {
         }
         public MetricSeriesArray(global::Vmomi.PerformanceManager.MetricSeries[] c) : base(c) {
         }
         public static implicit operator MetricSeriesArray(global::Vmomi.PerformanceManager.MetricSeries[] rhs) {
            return new MetricSeriesArray(rhs);
         }
         public new global::Vmomi.PerformanceManager.MetricSeries this[int index] {
            // Casts to MetricSeries, so any subclass instance passes the cast.
            get { return (global::Vmomi.PerformanceManager.MetricSeries)GetElement(index); }
         }
         public void Append(global::Vmomi.PerformanceManager.MetricSeries item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.PerformanceManager.MetricSeries val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.PerformanceManager.MetricSeries item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Series whose Value is a LongArray. It hides nothing from MetricSeries except NewInstance.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IntSeries : global::Vmomi.PerformanceManager.MetricSeries {
         public static new global::Vmomi.PerformanceManager.IntSeries NewInstance() {
            return (global::Vmomi.PerformanceManager.IntSeries)global::QuabeVia.DataObject.New(typeof(global::Vmomi.PerformanceManager.IntSeries));
         }
         /// <summary>
         /// Optional, so null means no values were returned. That is different from an empty
         /// LongArray.
         /// </summary>
         protected global::QuabeVia.LongArray mValue;
         [global::QuabeVia.FilteredAsAttribute("value")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.LongArray Value {
            get { return this.mValue; }
            set { this.mValue = value; }
         }
      }
      /// <summary>
      /// Series whose Value is one string instead of an array.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class MetricSeriesCSV : global::Vmomi.PerformanceManager.MetricSeries {
         public static new global::Vmomi.PerformanceManager.MetricSeriesCSV NewInstance() {
            return (global::Vmomi.PerformanceManager.MetricSeriesCSV)global::QuabeVia.DataObject.New(typeof(global::Vmomi.PerformanceManager.MetricSeriesCSV));
         }
         /// <summary>
         /// Unlike mSampleInfoCSV in EntityMetricCSV, this starts as null, not as an empty string.
         /// </summary>
         protected string mValue;
         [global::QuabeVia.FilteredAsAttribute("value")]
         [global::QuabeVia.OptionalAttribute()]
         public string Value {
            get { return this.mValue; }
            set { this.mValue = value; }
         }
      }
      /// <summary>
      /// Typed wrapper for MetricSeriesCSV elements, used by EntityMetricCSV.Value.
      /// </summary>
      [System.Serializable]
      public class MetricSeriesCSVArray : global::QuabeVia.ArrayObject {
         public MetricSeriesCSVArray() {
         }
         public MetricSeriesCSVArray(int capacity) : base(capacity) {
         }
         public MetricSeriesCSVArray(global::Vmomi.PerformanceManager.MetricSeriesCSV[] c) : base(c) {
         }
         public static implicit operator MetricSeriesCSVArray(global::Vmomi.PerformanceManager.MetricSeriesCSV[] rhs) {
            return new MetricSeriesCSVArray(rhs);
         }
         public new global::Vmomi.PerformanceManager.MetricSeriesCSV this[int index] {
            // The cast throws InvalidCastException for an element that is a MetricSeries of
            // another kind.
            get { return (global::Vmomi.PerformanceManager.MetricSeriesCSV)GetElement(index); }
         }
         public void Append(global::Vmomi.PerformanceManager.MetricSeriesCSV item) {
            // The object casts here and in the next two methods are what reach the base class and
            // avoid self-recursion.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.PerformanceManager.MetricSeriesCSV val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.PerformanceManager.MetricSeriesCSV item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Common base of EntityMetric and EntityMetricCSV, carrying only the entity the results
      /// belong to. QueryStats and CompositeEntityMetric hand results back typed as this base.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class EntityMetricBase : global::Vmomi.DynamicData {
         public static new global::Vmomi.PerformanceManager.EntityMetricBase NewInstance() {
            return (global::Vmomi.PerformanceManager.EntityMetricBase)global::QuabeVia.DataObject.New(typeof(global::Vmomi.PerformanceManager.EntityMetricBase));
         }
         protected global::QuabeVia.ManagedObject mEntity;
         [global::QuabeVia.FilteredAsAttribute("entity")]
         public global::QuabeVia.ManagedObject Entity {
            get { return this.mEntity; }
            set { this.mEntity = value; }
         }
      }
      /// <summary>
      /// Typed wrapper returned by QueryStats and used for CompositeEntityMetric.ChildEntity.
      /// Elements are read as EntityMetricBase and must be type-tested to reach samples.
      /// </summary>
      [System.Serializable]
      public class EntityMetricBaseArray : global::QuabeVia.ArrayObject {
         public EntityMetricBaseArray() {
         }
         public EntityMetricBaseArray(int capacity) : base(capacity) {
         }
         public EntityMetricBaseArray(global::Vmomi.PerformanceManager.EntityMetricBase[] c) : base(c) {
         }
         public static implicit operator EntityMetricBaseArray(global::Vmomi.PerformanceManager.EntityMetricBase[] rhs) {
            return new EntityMetricBaseArray(rhs);
         }
         public new global::Vmomi.PerformanceManager.EntityMetricBase this[int index] {
            // The cast accepts any subclass, so both EntityMetric and EntityMetricCSV elements
            // pass it.
            get { return (global::Vmomi.PerformanceManager.EntityMetricBase)GetElement(index); }
         }
         public void Append(global::Vmomi.PerformanceManager.EntityMetricBase item) {
            // The object casts here, in Insert and in Remove route each call to the base class.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.PerformanceManager.EntityMetricBase val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.PerformanceManager.EntityMetricBase item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Result form holding per-sample info and an array of series. Both arrays are optional and
      /// read null until set.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class EntityMetric : global::Vmomi.PerformanceManager.EntityMetricBase {
         public static new global::Vmomi.PerformanceManager.EntityMetric NewInstance() {
            return (global::Vmomi.PerformanceManager.EntityMetric)global::QuabeVia.DataObject.New(typeof(global::Vmomi.PerformanceManager.EntityMetric));
         }
         /// <summary>
         /// Null means no SampleInfo was returned, not an empty array.
         /// </summary>
         protected global::Vmomi.PerformanceManager.SampleInfoArray mSampleInfo;
         /// <summary>
         /// Elements may be IntSeries, MetricSeriesCSV or plain MetricSeries, all typed here as
         /// MetricSeries.
         /// </summary>
         protected global::Vmomi.PerformanceManager.MetricSeriesArray mValue;
         [global::QuabeVia.FilteredAsAttribute("sampleInfo")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.PerformanceManager.SampleInfoArray SampleInfo {
            get { return this.mSampleInfo; }
            set { this.mSampleInfo = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("value")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.PerformanceManager.MetricSeriesArray Value {
            get { return this.mValue; }
            set { this.mValue = value; }
         }
      }
      /// <summary>
      /// Typed wrapper for EntityMetric elements. It derives from ArrayObject, not from
      /// EntityMetricBaseArray, so neither array type converts to the other.
      /// </summary>
      [System.Serializable]
      public class EntityMetricArray : global::QuabeVia.ArrayObject {
         public EntityMetricArray() {
         }
         public EntityMetricArray(int capacity) : base(capacity) {
         }
         public EntityMetricArray(global::Vmomi.PerformanceManager.EntityMetric[] c) : base(c) {
         }
         public static implicit operator EntityMetricArray(global::Vmomi.PerformanceManager.EntityMetric[] rhs) {
            return new EntityMetricArray(rhs);
         }
         public new global::Vmomi.PerformanceManager.EntityMetric this[int index] {
            // Throws InvalidCastException when the stored element is an EntityMetricCSV or another
            // EntityMetricBase.
            get { return (global::Vmomi.PerformanceManager.EntityMetric)GetElement(index); }
         }
         public void Append(global::Vmomi.PerformanceManager.EntityMetric item) {
            // The object casts in these three methods keep each call from binding back to itself.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.PerformanceManager.EntityMetric val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.PerformanceManager.EntityMetric item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Result form that carries its sample info as one string, with its values held in a
      /// MetricSeriesCSVArray.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class EntityMetricCSV : global::Vmomi.PerformanceManager.EntityMetricBase {
         public static new global::Vmomi.PerformanceManager.EntityMetricCSV NewInstance() {
            return (global::Vmomi.PerformanceManager.EntityMetricCSV)global::QuabeVia.DataObject.New(typeof(global::Vmomi.PerformanceManager.EntityMetricCSV));
         }
         /// <summary>
         /// Initialised so that SampleInfoCSV reads non-null until set. Unlike Value, it is not
         /// marked Optional.
         /// </summary>
         protected string mSampleInfoCSV = "";
         /// <summary>
         /// Optional and null until set, so a result with no series leaves this null.
         /// </summary>
         protected global::Vmomi.PerformanceManager.MetricSeriesCSVArray mValue;
         [global::QuabeVia.FilteredAsAttribute("sampleInfoCSV")]
         public string SampleInfoCSV {
            get { return this.mSampleInfoCSV; }
            set { this.mSampleInfoCSV = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("value")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.PerformanceManager.MetricSeriesCSVArray Value {
            get { return this.mValue; }
            set { this.mValue = value; }
         }
      }
      /// <summary>
      /// Result of QueryCompositeStats, pairing the parent entity's result with its children's
      /// results. Both members are optional and read null until set.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class CompositeEntityMetric : global::Vmomi.DynamicData {
         public static new global::Vmomi.PerformanceManager.CompositeEntityMetric NewInstance() {
            return (global::Vmomi.PerformanceManager.CompositeEntityMetric)global::QuabeVia.DataObject.New(typeof(global::Vmomi.PerformanceManager.CompositeEntityMetric));
         }
         /// <summary>
         /// Typed as the base class, so it may hold an EntityMetric or an EntityMetricCSV.
         /// </summary>
         protected global::Vmomi.PerformanceManager.EntityMetricBase mEntity;
         /// <summary>
         /// Each child element is also typed as EntityMetricBase and needs the same type test as
         /// Entity.
         /// </summary>
         protected global::Vmomi.PerformanceManager.EntityMetricBaseArray mChildEntity;
         [global::QuabeVia.FilteredAsAttribute("entity")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.PerformanceManager.EntityMetricBase Entity {
            get { return this.mEntity; }
            set { this.mEntity = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("childEntity")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.PerformanceManager.EntityMetricBaseArray ChildEntity {
            get { return this.mChildEntity; }
            set { this.mChildEntity = value; }
         }
      }
   }
   /// <summary>
   /// Typed wrapper over ManagedObjectArray for PerformanceManager handles.
   /// </summary>
   [System.Serializable]
   public class PerformanceManagerArray : global::QuabeVia.ManagedObjectArray {
      public PerformanceManagerArray() {
      }
      public PerformanceManagerArray(int capacity) : base(capacity) {
      }
      public PerformanceManagerArray(global::Vmomi.PerformanceManager[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection into a new ManagedObject[] before the base
      /// constructor runs, and throws ArgumentNullException if c is null. Elements are not checked
      /// here, so a non-PerformanceManager element only fails when the indexer casts it.
      /// </summary>
      public PerformanceManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// Lets a PerformanceManager[] be used wherever a PerformanceManagerArray is expected.
      /// </summary>
      public static implicit operator PerformanceManagerArray(global::Vmomi.PerformanceManager[] rhs) {
         return new PerformanceManagerArray(rhs);
      }
      /// <summary>
      /// Hides the base indexer, is read-only, and casts each element to PerformanceManager.
      /// </summary>
      public new global::Vmomi.PerformanceManager this[int index] {
         get { return (global::Vmomi.PerformanceManager)GetElement(index); }
      }
      /// <summary>
      /// The object cast sends the call to the base Append. A typed argument would resolve back to
      /// this overload and recurse.
      /// </summary>
      public void Append(global::Vmomi.PerformanceManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.PerformanceManager val) {
         // The object cast routes to the base Insert for the same overload-resolution reason.
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.PerformanceManager item) {
         // The object cast routes to the base Remove instead of back to this method.
         Remove((object)item);
      }
   }
}
