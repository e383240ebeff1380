// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Wraps paths into a Vmomi.PerformanceManager object. Each getter builds a fresh wrapper whose
   /// path is this instance's _Path, then _Resolver, then the member's wire name, so navigating is
   /// just a chain of getter calls that join strings and hold no values. The nested classes follow
   /// the same scheme for the structured values reachable below it, and most are paired with an
   /// ...Array wrapper.
   /// </summary>
   public class PerformanceManager : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// This type is passed to the base constructor by PropertyPath, to the MethodNameProvider in
      /// the static constructor, and back out of GetMyType, so the root wrapper and the four method
      /// names all refer to global::Vmomi.PerformanceManager.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.PerformanceManager);
      /// <summary>
      /// These four fields start as null and are filled by the static constructor. That constructor
      /// runs before any static member is first read, so callers outside the class never see the
      /// null start value.
      /// </summary>
      public static readonly global::QuabeVia.MethodName QueryProviderSummary = null;
      public static readonly global::QuabeVia.MethodName QueryAvailableMetric = null;
      public static readonly global::QuabeVia.MethodName QueryStats = null;
      public static readonly global::QuabeVia.MethodName QueryCompositeStats = null;
      /// <summary>
      /// Passes pt and pp straight to the base class without checking them. Nested getters call it
      /// with this._Provider and a longer path, while PropertyPath calls it with MirroredType and
      /// an empty path.
      /// </summary>
      public PerformanceManager(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Each subclass below overrides this with its own private MirroredType, so a wrapper reports
      /// the type it was created as rather than its base class's type.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// This is the starting point for paths. Every read creates a new root with an empty path, so
      /// separate chains never share an instance. Example:
      /// PerformanceManager.PropertyPath.Description ends up with the path _Resolver +
      /// "description", because the root adds nothing before it.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager(MirroredType, ""); }
      }
      /// <summary>
      /// Static field initializers, MirroredType among them, run before this body. The provider
      /// below is therefore built from a type that is already set, and the null initializers of the
      /// four method fields are then overwritten.
      /// </summary>
      static PerformanceManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // Each lookup passes the method name twice and stores the result in the static field of
         // the same name, so adding a method takes both a field above and a line here.
         QueryProviderSummary = mnp["QueryProviderSummary", "QueryProviderSummary"];
         QueryAvailableMetric = mnp["QueryAvailableMetric", "QueryAvailableMetric"];
         QueryStats = mnp["QueryStats", "QueryStats"];
         QueryCompositeStats = mnp["QueryCompositeStats", "QueryCompositeStats"];
      }
      /// <summary>
      /// Returns the array wrapper rather than a leaf path, so callers can go on to Length or pick
      /// one element by its CounterInfo. From the root the path is _Resolver + "perfCounter", and
      /// Length on it then adds _Resolver + "length".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.CounterInfoArray PerfCounter {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.CounterInfoArray(this._Provider, this._Path + this._Resolver + "perfCounter"); }
      }
      /// <summary>
      /// Uses the array wrapper declared directly in the Vmomi namespace, unlike PerfCounter, whose
      /// wrapper is nested in this class.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.HistoricalIntervalArray HistoricalInterval {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HistoricalIntervalArray(this._Provider, this._Path + this._Resolver + "historicalInterval"); }
      }
      /// <summary>
      /// Returns a wrapper rather than a leaf path, so the members of PerformanceDescription can be
      /// chained on after "description".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.PerformanceDescription Description {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceDescription(this._Provider, this._Path + this._Resolver + "description"); }
      }
      /// <summary>
      /// Wraps a CounterInfo value. Its getters add to the path of whatever created it: either
      /// CounterInfoArray's indexer or the static PropertyPath root.
      /// </summary>
      public class CounterInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.PerformanceManager.CounterInfo);
         public CounterInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.CounterInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.CounterInfo(MirroredType, ""); }
         }
         /// <summary>
         /// Typed int. CounterInfoArray's indexer addresses an element through the Key member of
         /// the server-side CounterInfo object, not through this wrapper.
         /// </summary>
         public global::QuabeVia.PropertyPath Key {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(int)); }
         }
         /// <summary>
         /// NameInfo, GroupInfo and UnitInfo all return ElementDescription wrappers and differ only
         /// in the path segment they append.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.ElementDescription NameInfo {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescription(this._Provider, this._Path + this._Resolver + "nameInfo"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.ElementDescription GroupInfo {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescription(this._Provider, this._Path + this._Resolver + "groupInfo"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.ElementDescription UnitInfo {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescription(this._Provider, this._Path + this._Resolver + "unitInfo"); }
         }
         /// <summary>
         /// The member name has a trailing underscore, but the path segment is plain "rollupType".
         /// The value type given is the RollupType nested in the server-side CounterInfo.
         /// </summary>
         public global::QuabeVia.PropertyPath RollupType_ {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "rollupType", typeof(global::Vmomi.PerformanceManager.CounterInfo.RollupType)); }
         }
         /// <summary>
         /// Follows the same pattern as RollupType_: the segment is "statsType" and the value type
         /// is the nested StatsType of the server-side CounterInfo.
         /// </summary>
         public global::QuabeVia.PropertyPath StatsType_ {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "statsType", typeof(global::Vmomi.PerformanceManager.CounterInfo.StatsType)); }
         }
         /// <summary>
         /// Given as int? rather than int, unlike Key, so this path carries a nullable value type.
         /// </summary>
         public global::QuabeVia.PropertyPath Level {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "level", typeof(int?)); }
         }
      }
      /// <summary>
      /// Array wrapper for CounterInfo values. It adds no segment of its own, so its _Path is the
      /// path of the member that returned it, for example _Resolver + "perfCounter" from the root.
      /// </summary>
      public class CounterInfoArray : global::VmomiSupport.PropertyContainer {
         public CounterInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Selects one element using a server-side CounterInfo. A null key throws
         /// NullReferenceException at key.Key before any path is built.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.CounterInfo this[global::Vmomi.PerformanceManager.CounterInfo key] {
            // The QK result is appended with no _Resolver in front, unlike named members, so an
            // element path is the array path followed directly by that text.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.CounterInfo(this._Provider, this._Path + QK(key.Key)); }
         }
         /// <summary>
         /// Unlike the typed members, this PropertyPath is built without a value-type argument.
         /// Every Length in these files is built the same way.
         /// </summary>
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Wraps a ProviderSummary value, exposing three typed leaf paths.
      /// </summary>
      public class ProviderSummary : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.PerformanceManager.ProviderSummary);
         public ProviderSummary(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.ProviderSummary PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.ProviderSummary(MirroredType, ""); }
         }
         /// <summary>
         /// CurrentSupported and SummarySupported are typed bool, while RefreshRate below is int?,
         /// so only RefreshRate's path carries a nullable type.
         /// </summary>
         public global::QuabeVia.PropertyPath CurrentSupported {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "currentSupported", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath SummarySupported {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "summarySupported", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath RefreshRate {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "refreshRate", typeof(int?)); }
         }
      }
      /// <summary>
      /// Exposes Length but no indexer, so single elements can't be addressed through it. The same
      /// holds for every array wrapper in these files except CounterInfoArray,
      /// PerformanceManagerArray, ClusterProfileArray and ProfileManagerArray.
      /// </summary>
      public class ProviderSummaryArray : global::VmomiSupport.PropertyContainer {
         public ProviderSummaryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Wraps a MetricId value. CounterId is typed int, the same as CounterInfo.Key, and Instance
      /// is a string.
      /// </summary>
      public class MetricId : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.PerformanceManager.MetricId);
         public MetricId(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricId PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricId(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath CounterId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "counterId", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath Instance {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "instance", typeof(string)); }
         }
      }
      /// <summary>
      /// Reached through QuerySpec.MetricId, it exposes only Length.
      /// </summary>
      public class MetricIdArray : global::VmomiSupport.PropertyContainer {
         public MetricIdArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Wraps a QuerySpec value. Most members are leaf paths with nullable value types, while
      /// MetricId returns an array wrapper.
      /// </summary>
      public class QuerySpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.PerformanceManager.QuerySpec);
         public QuerySpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.QuerySpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.QuerySpec(MirroredType, ""); }
         }
         /// <summary>
         /// Typed QuabeVia.ManagedObject, the same type EntityMetricBase.Entity uses for its
         /// "entity" segment.
         /// </summary>
         public global::QuabeVia.PropertyPath Entity {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "entity", typeof(global::QuabeVia.ManagedObject)); }
         }
         /// <summary>
         /// StartTime and EndTime are both typed DateTime?, unlike SampleInfo.Timestamp, which is a
         /// non-nullable DateTime.
         /// </summary>
         public global::QuabeVia.PropertyPath StartTime {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "startTime", typeof(System.DateTime?)); }
         }
         public global::QuabeVia.PropertyPath EndTime {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "endTime", typeof(System.DateTime?)); }
         }
         /// <summary>
         /// MaxSample and IntervalId are both typed int?.
         /// </summary>
         public global::QuabeVia.PropertyPath MaxSample {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "maxSample", typeof(int?)); }
         }
         /// <summary>
         /// The return type is written fully qualified because, inside this class, the bare name
         /// MetricId would resolve to this property rather than to the nested class.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricIdArray MetricId {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricIdArray(this._Provider, this._Path + this._Resolver + "metricId"); }
         }
         public global::QuabeVia.PropertyPath IntervalId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "intervalId", typeof(int?)); }
         }
         /// <summary>
         /// A plain string path; nothing here restricts which text the value may hold.
         /// </summary>
         public global::QuabeVia.PropertyPath Format {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "format", typeof(string)); }
         }
      }
      public class QuerySpecArray : global::VmomiSupport.PropertyContainer {
         public QuerySpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Wraps a SampleInfo value. It is reached from EntityMetric.SampleInfo through
      /// SampleInfoArray, which exposes only Length.
      /// </summary>
      public class SampleInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.PerformanceManager.SampleInfo);
         public SampleInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.SampleInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.SampleInfo(MirroredType, ""); }
         }
         /// <summary>
         /// Timestamp is a non-nullable DateTime and Interval a non-nullable int, unlike the
         /// DateTime? and int? members of QuerySpec.
         /// </summary>
         public global::QuabeVia.PropertyPath Timestamp {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "timestamp", typeof(System.DateTime)); }
         }
         public global::QuabeVia.PropertyPath Interval {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "interval", typeof(int)); }
         }
      }
      public class SampleInfoArray : global::VmomiSupport.PropertyContainer {
         public SampleInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Base for IntSeries and MetricSeriesCSV, which inherit Id from it and each add their own
      /// Value.
      /// </summary>
      public class MetricSeries : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.PerformanceManager.MetricSeries);
         public MetricSeries(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricSeries PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricSeries(MirroredType, ""); }
         }
         /// <summary>
         /// Returns a MetricId wrapper so the path can continue. Example: from the root,
         /// Id.CounterId gives _Resolver + "id" + _Resolver + "counterId".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricId Id {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricId(this._Provider, this._Path + this._Resolver + "id"); }
         }
      }
      public class MetricSeriesArray : global::VmomiSupport.PropertyContainer {
         public MetricSeriesArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Adds a Value typed QuabeVia.LongArray on top of the inherited Id.
      /// </summary>
      public class IntSeries : global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricSeries {
         private static System.Type MirroredType = typeof(global::Vmomi.PerformanceManager.IntSeries);
         public IntSeries(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Overrides GetMyType again with this class's own private MirroredType. Without it an
         /// IntSeries would report the MetricSeries type.
         /// </summary>
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.IntSeries PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.IntSeries(MirroredType, ""); }
         }
         /// <summary>
         /// Uses the same "value" segment as MetricSeriesCSV.Value but types it LongArray there as
         /// string here. Which wrapper class is chosen decides the type the path carries.
         /// </summary>
         public global::QuabeVia.PropertyPath Value {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "value", typeof(global::QuabeVia.LongArray)); }
         }
      }
      public class IntSeriesArray : global::VmomiSupport.PropertyContainer {
         public IntSeriesArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The sibling of IntSeries: it inherits Id and gives "value" a string type.
      /// </summary>
      public class MetricSeriesCSV : global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricSeries {
         private static System.Type MirroredType = typeof(global::Vmomi.PerformanceManager.MetricSeriesCSV);
         public MetricSeriesCSV(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricSeriesCSV PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricSeriesCSV(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Value {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "value", typeof(string)); }
         }
      }
      public class MetricSeriesCSVArray : global::VmomiSupport.PropertyContainer {
         public MetricSeriesCSVArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Base for EntityMetric and EntityMetricCSV. Both inherit Entity from it and add their own
      /// Value of a different array wrapper.
      /// </summary>
      public class EntityMetricBase : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.PerformanceManager.EntityMetricBase);
         public EntityMetricBase(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.EntityMetricBase PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.EntityMetricBase(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Entity {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "entity", typeof(global::QuabeVia.ManagedObject)); }
         }
      }
      public class EntityMetricBaseArray : global::VmomiSupport.PropertyContainer {
         public EntityMetricBaseArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Adds the sample timeline and the series values to the inherited Entity.
      /// </summary>
      public class EntityMetric : global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.EntityMetricBase {
         private static System.Type MirroredType = typeof(global::Vmomi.PerformanceManager.EntityMetric);
         public EntityMetric(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.EntityMetric PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.EntityMetric(MirroredType, ""); }
         }
         /// <summary>
         /// The property shares its name with the nested SampleInfo class, which is why types in
         /// this class are written fully qualified.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.SampleInfoArray SampleInfo {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.SampleInfoArray(this._Provider, this._Path + this._Resolver + "sampleInfo"); }
         }
         /// <summary>
         /// Returns MetricSeriesArray, typed for the MetricSeries base, whereas
         /// EntityMetricCSV.Value returns MetricSeriesCSVArray.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricSeriesArray Value {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricSeriesArray(this._Provider, this._Path + this._Resolver + "value"); }
         }
      }
      public class EntityMetricArray : global::VmomiSupport.PropertyContainer {
         public EntityMetricArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The CSV sibling of EntityMetric: its sample data is a single string path rather than an
      /// array wrapper.
      /// </summary>
      public class EntityMetricCSV : global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.EntityMetricBase {
         private static System.Type MirroredType = typeof(global::Vmomi.PerformanceManager.EntityMetricCSV);
         public EntityMetricCSV(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.EntityMetricCSV PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.EntityMetricCSV(MirroredType, ""); }
         }
         /// <summary>
         /// Typed string, while EntityMetric's sampleInfo is reached through SampleInfoArray.
         /// </summary>
         public global::QuabeVia.PropertyPath SampleInfoCSV {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sampleInfoCSV", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricSeriesCSVArray Value {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.MetricSeriesCSVArray(this._Provider, this._Path + this._Resolver + "value"); }
         }
      }
      public class EntityMetricCSVArray : global::VmomiSupport.PropertyContainer {
         public EntityMetricCSVArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Wraps a CompositeEntityMetric value, which combines one base entity metric with an array
      /// of child ones.
      /// </summary>
      public class CompositeEntityMetric : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.PerformanceManager.CompositeEntityMetric);
         public CompositeEntityMetric(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.CompositeEntityMetric PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.CompositeEntityMetric(MirroredType, ""); }
         }
         /// <summary>
         /// Returns an EntityMetricBase wrapper rather than a leaf, so Entity.Entity reaches the
         /// ManagedObject path two "entity" segments down.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.EntityMetricBase Entity {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.EntityMetricBase(this._Provider, this._Path + this._Resolver + "entity"); }
         }
         /// <summary>
         /// Exposes only Length, like the other wrappers without indexers.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.EntityMetricBaseArray ChildEntity {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager.EntityMetricBaseArray(this._Provider, this._Path + this._Resolver + "childEntity"); }
         }
      }
      public class CompositeEntityMetricArray : global::VmomiSupport.PropertyContainer {
         public CompositeEntityMetricArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array wrapper for performance manager objects, with an indexer keyed by the server-side
   /// object.
   /// </summary>
   public class PerformanceManagerArray : global::VmomiSupport.PropertyContainer {
      public PerformanceManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager this[global::Vmomi.PerformanceManager key] {
         // Unlike CounterInfoArray, this passes the whole key object to QK rather than one of its
         // members, again with no _Resolver before it.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
