// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Wrapper for the license assignment manager managed object. Four static MethodName fields name
   /// its server methods, and nested classes mirror its data types (assignment, entity/feature pair
   /// and feature availability), each with an array companion.
   /// </summary>
   public class LicenseAssignmentManager : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// This field is private and static. The nested classes' own MirroredType fields hide it, so
      /// each GetMyType returns the server type of its own class.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.LicenseAssignmentManager);
      /// <summary>
      /// These fields start null. Reading any of them first runs the static constructor, so callers
      /// get the looked-up MethodName rather than this initial value.
      /// </summary>
      public static readonly global::QuabeVia.MethodName QueryAssignedLicenses = null;
      public static readonly global::QuabeVia.MethodName UpdateAssignedLicense = null;
      public static readonly global::QuabeVia.MethodName RemoveAssignedLicense = null;
      public static readonly global::QuabeVia.MethodName IsFeatureAvailable = null;
      public LicenseAssignmentManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root for path building, with MirroredType as provider and an empty path. LicenseManager's
      /// LicenseAssignmentManager getter builds the same wrapper with a non-empty path instead.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager(MirroredType, ""); }
      }
      static LicenseAssignmentManager() {
         // Field initializers, MirroredType among them, run before this body, so the provider is
         // built from the mirrored server type. If a lookup throws, the type fails to initialize,
         // and every later use of this class throws as well.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // Each method is looked up with its name in both index positions.
         QueryAssignedLicenses = mnp["QueryAssignedLicenses", "QueryAssignedLicenses"];
         UpdateAssignedLicense = mnp["UpdateAssignedLicense", "UpdateAssignedLicense"];
         RemoveAssignedLicense = mnp["RemoveAssignedLicense", "RemoveAssignedLicense"];
         IsFeatureAvailable = mnp["IsFeatureAvailable", "IsFeatureAvailable"];
      }
      /// <summary>
      /// A license assignment for an entity. LicenseAssignmentArray has no indexer, so a single
      /// assignment cannot be addressed by key.
      /// </summary>
      public class LicenseAssignment : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.LicenseAssignmentManager.LicenseAssignment);
         public LicenseAssignment(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager.LicenseAssignment PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager.LicenseAssignment(MirroredType, ""); }
         }
         /// <summary>
         /// The QuabeVia type is written with its namespace because, inside these classes, the
         /// simple name PropertyPath would bind to the static member first.
         /// </summary>
         public global::QuabeVia.PropertyPath EntityId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "entityId", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Scope {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "scope", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath EntityDisplayName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "entityDisplayName", typeof(string)); }
         }
         /// <summary>
         /// Chains into LicenseManager's LicenseInfo wrapper. For example,
         /// AssignedLicense.LicenseKey yields _Path, _Resolver, "assignedLicense", _Resolver,
         /// "licenseKey".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseInfo AssignedLicense {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseInfo(this._Provider, this._Path + this._Resolver + "assignedLicense"); }
         }
         /// <summary>
         /// Leads to KeyAnyValueArray, whose indexer picks a single entry by its Key.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray Properties {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray(this._Provider, this._Path + this._Resolver + "properties"); }
         }
      }
      /// <summary>
      /// Offers only Length; with no indexer, single assignments cannot be addressed through this
      /// wrapper.
      /// </summary>
      public class LicenseAssignmentArray : global::VmomiSupport.PropertyContainer {
         public LicenseAssignmentArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Pairs an entity id with a feature name, both typed string; FeatureLicenseAvailability
      /// nests it under "entityFeature".
      /// </summary>
      public class EntityFeaturePair : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.LicenseAssignmentManager.EntityFeaturePair);
         public EntityFeaturePair(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager.EntityFeaturePair PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager.EntityFeaturePair(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath EntityId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "entityId", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Feature {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "feature", typeof(string)); }
         }
      }
      public class EntityFeaturePairArray : global::VmomiSupport.PropertyContainer {
         public EntityFeaturePairArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class FeatureLicenseAvailability : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.LicenseAssignmentManager.FeatureLicenseAvailability);
         public FeatureLicenseAvailability(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager.FeatureLicenseAvailability PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager.FeatureLicenseAvailability(MirroredType, ""); }
         }
         /// <summary>
         /// Nesting continues through the pair wrapper. For example,
         /// FeatureLicenseAvailability.PropertyPath.EntityFeature.Feature gives the empty root,
         /// _Resolver, "entityFeature", _Resolver, "feature".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager.EntityFeaturePair EntityFeature {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager.EntityFeaturePair(this._Provider, this._Path + this._Resolver + "entityFeature"); }
         }
         public global::QuabeVia.PropertyPath Licensed {
            // Licensed is plain bool, so its path type excludes null, unlike the bool? Edition
            // field of LicenseManager.FeatureInfo.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "licensed", typeof(bool)); }
         }
      }
      public class FeatureLicenseAvailabilityArray : global::VmomiSupport.PropertyContainer {
         public FeatureLicenseAvailabilityArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array of managed objects. Its indexer hands the whole key object to QK, not a Key member as
   /// the data-object arrays do, and does no null check of its own.
   /// </summary>
   public class LicenseAssignmentManagerArray : global::VmomiSupport.PropertyContainer {
      public LicenseAssignmentManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager this[global::Vmomi.LicenseAssignmentManager key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager(this._Provider, this._Path + QK(key)); }
      }
      /// <summary>
      /// Length joins _Resolver and "length" onto _Path, while the indexer above appends QK's
      /// result with no _Resolver.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
