// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Wrapper for the license manager managed object. Static MethodName fields name its server
   /// methods, instance getters build property paths, and nested classes mirror its data types,
   /// each with a companion array wrapper.
   /// </summary>
   public class LicenseManager : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// This field is private and static. Nested classes declare their own field of this name, so
      /// each GetMyType returns the type of its own class, not LicenseManager.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.LicenseManager);
      /// <summary>
      /// All thirteen method names start null and are assigned once in the static constructor. Any
      /// read of them first triggers that constructor, so user code sees the looked-up values.
      /// </summary>
      public static readonly global::QuabeVia.MethodName QuerySourceAvailability = null;
      public static readonly global::QuabeVia.MethodName QueryUsage = null;
      public static readonly global::QuabeVia.MethodName SetEdition = null;
      public static readonly global::QuabeVia.MethodName CheckFeature = null;
      public static readonly global::QuabeVia.MethodName Enable = null;
      public static readonly global::QuabeVia.MethodName Disable = null;
      public static readonly global::QuabeVia.MethodName ConfigureSource = null;
      public static readonly global::QuabeVia.MethodName AddLicense = null;
      public static readonly global::QuabeVia.MethodName RemoveLicense = null;
      public static readonly global::QuabeVia.MethodName DecodeLicense = null;
      public static readonly global::QuabeVia.MethodName UpdateLabel = null;
      public static readonly global::QuabeVia.MethodName RemoveLabel = null;
      public static readonly global::QuabeVia.MethodName UpdateLicense = null;
      /// <summary>
      /// The getters below pass _Provider where this constructor takes the System.Type, so
      /// _Provider holds a Type. The string is the path built so far.
      /// </summary>
      public LicenseManager(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Overrides the base hook with this class's MirroredType. Each nested wrapper repeats the
      /// override so that the base sees its own server type.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Entry point for building paths: a new root with MirroredType as provider and an empty
      /// path. For example, PropertyPath.Licenses.Length gives the empty path, _Resolver,
      /// "licenses", _Resolver, "length".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.LicenseManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager(MirroredType, ""); }
      }
      /// <summary>
      /// Runs after the field initializers, so MirroredType is already set when the provider is
      /// made. If a lookup throws, the type fails to initialize, and later uses of LicenseManager
      /// throw too.
      /// </summary>
      static LicenseManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // Each lookup passes the same name twice. A method added to the server type needs both a
         // field above and a line here.
         QuerySourceAvailability = mnp["QuerySourceAvailability", "QuerySourceAvailability"];
         QueryUsage = mnp["QueryUsage", "QueryUsage"];
         SetEdition = mnp["SetEdition", "SetEdition"];
         CheckFeature = mnp["CheckFeature", "CheckFeature"];
         Enable = mnp["Enable", "Enable"];
         Disable = mnp["Disable", "Disable"];
         ConfigureSource = mnp["ConfigureSource", "ConfigureSource"];
         AddLicense = mnp["AddLicense", "AddLicense"];
         RemoveLicense = mnp["RemoveLicense", "RemoveLicense"];
         DecodeLicense = mnp["DecodeLicense", "DecodeLicense"];
         UpdateLabel = mnp["UpdateLabel", "UpdateLabel"];
         RemoveLabel = mnp["RemoveLabel", "RemoveLabel"];
         UpdateLicense = mnp["UpdateLicense", "UpdateLicense"];
      }
      /// <summary>
      /// Typed as the base LicenseSource, so the returned wrapper exposes no subtype fields. Its
      /// GetMyType reports LicenseSource whichever kind of source is on the server.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseSource Source {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseSource(this._Provider, this._Path + this._Resolver + "source"); }
      }
      /// <summary>
      /// LicenseInfoArray has only Length, so individual licenses cannot be picked out by key from
      /// this path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseInfoArray Licenses {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseInfoArray(this._Provider, this._Path + this._Resolver + "licenses"); }
      }
      /// <summary>
      /// Shares its name with the wrapper type it returns. The path is _Path, _Resolver,
      /// "licenseAssignmentManager", and further getters append to it.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager LicenseAssignmentManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager(this._Provider, this._Path + this._Resolver + "licenseAssignmentManager"); }
      }
      /// <summary>
      /// Leads to EvaluationInfo, whose only getter is Properties.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.EvaluationInfo Evaluation {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.EvaluationInfo(this._Provider, this._Path + this._Resolver + "evaluation"); }
      }
      /// <summary>
      /// Base for LicenseServer, LocalLicense and EvaluationLicense. It declares no field getters
      /// of its own, so only a subtype wrapper reaches a source's fields.
      /// </summary>
      public class LicenseSource : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.LicenseManager.LicenseSource);
         public LicenseSource(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseSource PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseSource(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Like the other array wrappers without an indexer, it only builds the "length" path.
      /// </summary>
      public class LicenseSourceArray : global::VmomiSupport.PropertyContainer {
         public LicenseSourceArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Derives from the LicenseSource wrapper but overrides GetMyType with its own MirroredType.
      /// It reports the server subtype while keeping the inherited path behaviour.
      /// </summary>
      public class LicenseServer : global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseSource {
         private static System.Type MirroredType = typeof(global::Vmomi.LicenseManager.LicenseServer);
         public LicenseServer(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseServer PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseServer(MirroredType, ""); }
         }
         /// <summary>
         /// The trailing underscore is needed because C# forbids a member named like its enclosing
         /// class; the server field name stays "licenseServer".
         /// </summary>
         public global::QuabeVia.PropertyPath LicenseServer_ {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "licenseServer", typeof(string)); }
         }
      }
      public class LicenseServerArray : global::VmomiSupport.PropertyContainer {
         public LicenseServerArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Another LicenseSource subtype with its own MirroredType; its one getter builds the
      /// "licenseKeys" path.
      /// </summary>
      public class LocalLicense : global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseSource {
         private static System.Type MirroredType = typeof(global::Vmomi.LicenseManager.LocalLicense);
         public LocalLicense(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LocalLicense PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LocalLicense(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath LicenseKeys {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "licenseKeys", typeof(string)); }
         }
      }
      public class LocalLicenseArray : global::VmomiSupport.PropertyContainer {
         public LocalLicenseArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// A LicenseSource subtype whose single getter reaches "remainingHours".
      /// </summary>
      public class EvaluationLicense : global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseSource {
         private static System.Type MirroredType = typeof(global::Vmomi.LicenseManager.EvaluationLicense);
         public EvaluationLicense(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.EvaluationLicense PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.EvaluationLicense(MirroredType, ""); }
         }
         /// <summary>
         /// Typed long?, so this path's value type allows null, unlike the plain int fields of
         /// ReservationInfo and AvailabilityInfo.
         /// </summary>
         public global::QuabeVia.PropertyPath RemainingHours {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "remainingHours", typeof(long?)); }
         }
      }
      public class EvaluationLicenseArray : global::VmomiSupport.PropertyContainer {
         public EvaluationLicenseArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Describes one feature. Key is the field that FeatureInfoArray's indexer uses to address
      /// entries.
      /// </summary>
      public class FeatureInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.LicenseManager.FeatureInfo);
         public FeatureInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.FeatureInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.FeatureInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Key {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath FeatureName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "featureName", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath FeatureDescription {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "featureDescription", typeof(string)); }
         }
         /// <summary>
         /// Uses the nullable server enum FeatureInfo.State?, whereas ReservationInfo.State_ uses
         /// its own enum without the ?.
         /// </summary>
         public global::QuabeVia.PropertyPath State_ {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "state", typeof(global::Vmomi.LicenseManager.FeatureInfo.State?)); }
         }
         public global::QuabeVia.PropertyPath CostUnit_ {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "costUnit", typeof(string)); }
         }
         /// <summary>
         /// The value type is QuabeVia.StringArray rather than string, so this path denotes the
         /// whole list of dependent keys.
         /// </summary>
         public global::QuabeVia.PropertyPath DependentKey {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dependentKey", typeof(global::QuabeVia.StringArray)); }
         }
         /// <summary>
         /// Edition is bool?, while FeatureLicenseAvailability.Licensed in the assignment manager
         /// is plain bool.
         /// </summary>
         public global::QuabeVia.PropertyPath Edition {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "edition", typeof(bool?)); }
         }
      }
      public class FeatureInfoArray : global::VmomiSupport.PropertyContainer {
         public FeatureInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Picks one feature by its Key: the result of QK for key.Key goes straight onto _Path
         /// with no _Resolver, and getters on the returned wrapper continue from there. A null key
         /// throws when Key is read.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.FeatureInfo this[global::Vmomi.LicenseManager.FeatureInfo key] {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.FeatureInfo(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Key, State_ and Required all carry non-nullable path types. Entries of
      /// ReservationInfoArray are addressed by Key.
      /// </summary>
      public class ReservationInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.LicenseManager.ReservationInfo);
         public ReservationInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.ReservationInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.ReservationInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Key {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath State_ {
            // Uses ReservationInfo.State without ?, so unlike FeatureInfo.State_ this path type
            // excludes null.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "state", typeof(global::Vmomi.LicenseManager.ReservationInfo.State)); }
         }
         public global::QuabeVia.PropertyPath Required {
            // Required is plain int, so its path type does not allow null.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "required", typeof(int)); }
         }
      }
      public class ReservationInfoArray : global::VmomiSupport.PropertyContainer {
         public ReservationInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.ReservationInfo this[global::Vmomi.LicenseManager.ReservationInfo key] {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.ReservationInfo(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Nests a full FeatureInfo wrapper under "feature". For example,
      /// AvailabilityInfo.PropertyPath.Feature.Key is the empty root, _Resolver, "feature",
      /// _Resolver, "key".
      /// </summary>
      public class AvailabilityInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.LicenseManager.AvailabilityInfo);
         public AvailabilityInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.AvailabilityInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.AvailabilityInfo(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.FeatureInfo Feature {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.FeatureInfo(this._Provider, this._Path + this._Resolver + "feature"); }
         }
         public global::QuabeVia.PropertyPath Available {
            // Available is typed int, so its path type excludes null.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "available", typeof(int)); }
         }
      }
      public class AvailabilityInfoArray : global::VmomiSupport.PropertyContainer {
         public AvailabilityInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Combines a source, its availability flag and two arrays. Its ReservationInfo and
      /// FeatureInfo properties share their names with the nested wrapper types they return.
      /// </summary>
      public class LicenseUsageInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.LicenseManager.LicenseUsageInfo);
         public LicenseUsageInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseUsageInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseUsageInfo(MirroredType, ""); }
         }
         /// <summary>
         /// As with LicenseManager.Source, this returns the base LicenseSource wrapper, so subtype
         /// fields are not reachable from it.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseSource Source {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseSource(this._Provider, this._Path + this._Resolver + "source"); }
         }
         public global::QuabeVia.PropertyPath SourceAvailable {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sourceAvailable", typeof(bool)); }
         }
         /// <summary>
         /// Reservations are reached by Key through the array's indexer. For example,
         /// ReservationInfo[r].Required appends the result of QK for r.Key, then _Resolver and
         /// "required".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.ReservationInfoArray ReservationInfo {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.ReservationInfoArray(this._Provider, this._Path + this._Resolver + "reservationInfo"); }
         }
         /// <summary>
         /// FeatureInfo entries are likewise reached by Key through FeatureInfoArray's indexer.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.FeatureInfoArray FeatureInfo {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.FeatureInfoArray(this._Provider, this._Path + this._Resolver + "featureInfo"); }
         }
      }
      public class LicenseUsageInfoArray : global::VmomiSupport.PropertyContainer {
         public LicenseUsageInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Used both under LicenseManager.Licenses and, from the assignment manager, as
      /// LicenseAssignment.AssignedLicense, so a change here affects both paths.
      /// </summary>
      public class LicenseInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.LicenseManager.LicenseInfo);
         public LicenseInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath LicenseKey {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "licenseKey", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath EditionKey {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "editionKey", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         /// <summary>
         /// Total is int while Used is int?, so only Used admits null in its path type.
         /// </summary>
         public global::QuabeVia.PropertyPath Total {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "total", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath Used {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "used", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath CostUnit {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "costUnit", typeof(string)); }
         }
         /// <summary>
         /// Properties and Labels both end in array wrappers indexed by Key, the first with
         /// any-typed values and the second with string values.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray Properties {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray(this._Provider, this._Path + this._Resolver + "properties"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.KeyValueArray Labels {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyValueArray(this._Provider, this._Path + this._Resolver + "labels"); }
         }
      }
      /// <summary>
      /// Only Length is offered; there is no indexer for single entries here.
      /// </summary>
      public class LicenseInfoArray : global::VmomiSupport.PropertyContainer {
         public LicenseInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Holds just a key/any-value array; LicenseManager's Evaluation getter leads here.
      /// </summary>
      public class EvaluationInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.LicenseManager.EvaluationInfo);
         public EvaluationInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.EvaluationInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.EvaluationInfo(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray Properties {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray(this._Provider, this._Path + this._Resolver + "properties"); }
         }
      }
      public class EvaluationInfoArray : global::VmomiSupport.PropertyContainer {
         public EvaluationInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Resource is a KeyAnyValueArray, so a resource entry is reached by its Key through that
      /// array's indexer.
      /// </summary>
      public class LicensableResourceInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.LicenseManager.LicensableResourceInfo);
         public LicensableResourceInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicensableResourceInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicensableResourceInfo(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray Resource {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray(this._Provider, this._Path + this._Resolver + "resource"); }
         }
      }
      public class LicensableResourceInfoArray : global::VmomiSupport.PropertyContainer {
         public LicensableResourceInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array of managed objects. The indexer hands the whole LicenseManager object to QK, unlike the
   /// data-object arrays that pass a Key member, and does no null check of its own.
   /// </summary>
   public class LicenseManagerArray : global::VmomiSupport.PropertyContainer {
      public LicenseManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.LicenseManager this[global::Vmomi.LicenseManager key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager(this._Provider, this._Path + QK(key)); }
      }
      /// <summary>
      /// Length joins _Resolver and "length" onto _Path, while the indexer above appends QK's
      /// result without _Resolver.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
