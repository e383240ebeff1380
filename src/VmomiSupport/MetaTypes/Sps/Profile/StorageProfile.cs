// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sps.Profile {
   /// <summary>
   /// Path node for a managed storage profile. It publishes remote method names and holds nested
   /// types for its config and label data. It can also be reached from ConfigInfo.StorageProfile
   /// and VirtualDiskMarker.Profile.
   /// </summary>
   public class StorageProfile : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Sps.Profile.StorageProfile);
      /// <summary>
      /// Each field is null only until the static constructor below assigns it; reading any one of
      /// them runs that constructor first.
      /// </summary>
      public static readonly global::QuabeVia.MethodName QueryConfigInfo = null;
      public static readonly global::QuabeVia.MethodName QueryName = null;
      public static readonly global::QuabeVia.MethodName QueryEntity = null;
      public static readonly global::QuabeVia.MethodName QueryAssociatedDisk = null;
      public static readonly global::QuabeVia.MethodName QueryMatchingDatastore = null;
      public static readonly global::QuabeVia.MethodName QueryMatchingStoragePod = null;
      public static readonly global::QuabeVia.MethodName DestroyStorageProfile = null;
      public StorageProfile(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root node with MirroredType as provider, for building paths that start at a
      /// StorageProfile.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile(MirroredType, ""); }
      }
      /// <summary>
      /// Static initializers run in textual order before this body, so MirroredType is set when the
      /// provider is built. Only the seven names assigned here exist as MethodName values for this
      /// type.
      /// </summary>
      static StorageProfile() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // Each entry passes the field's name twice. A field declared above but missing here stays
         // null for every caller.
         QueryConfigInfo = mnp["QueryConfigInfo", "QueryConfigInfo"];
         QueryName = mnp["QueryName", "QueryName"];
         QueryEntity = mnp["QueryEntity", "QueryEntity"];
         QueryAssociatedDisk = mnp["QueryAssociatedDisk", "QueryAssociatedDisk"];
         QueryMatchingDatastore = mnp["QueryMatchingDatastore", "QueryMatchingDatastore"];
         QueryMatchingStoragePod = mnp["QueryMatchingStoragePod", "QueryMatchingStoragePod"];
         DestroyStorageProfile = mnp["DestroyStorageProfile", "DestroyStorageProfile"];
      }
      /// <summary>
      /// Nested data type. Its own MirroredType field hides the outer one, so GetMyType here
      /// returns the ConfigInfo type, not the StorageProfile type.
      /// </summary>
      public class ConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Sps.Profile.StorageProfile.ConfigInfo);
         public ConfigInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Root node for ConfigInfo paths, with the nested type as provider.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.ConfigInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.ConfigInfo(MirroredType, ""); }
         }
         /// <summary>
         /// Leads back to a full StorageProfile node, so a path can run ConfigInfo, then
         /// StorageProfile, then its members. The provider is forwarded unchanged.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile StorageProfile {
            get { return new global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile(this._Provider, this._Path + this._Resolver + "storageProfile"); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Annotation {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "annotation", typeof(string)); }
         }
         /// <summary>
         /// Leaf tagged as Vmomi.Profile.Profile.ConfigInfo. With path P and resolver R it yields P
         /// + R + "profile", and nothing below that can be addressed here.
         /// </summary>
         public global::QuabeVia.PropertyPath Profile {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "profile", typeof(global::Vmomi.Profile.Profile.ConfigInfo)); }
         }
      }
      /// <summary>
      /// Only Length is exposed; ConfigInfo arrays have no indexer.
      /// </summary>
      public class ConfigInfoArray : global::VmomiSupport.PropertyContainer {
         public ConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Nested data type for label settings. It shares the Name and Annotation wire names with
      /// ConfigInfo but adds two label lists and has no link to a profile.
      /// </summary>
      public class LabelConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Sps.Profile.StorageProfile.LabelConfigSpec);
         public LabelConfigSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.LabelConfigSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.LabelConfigSpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Annotation {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "annotation", typeof(string)); }
         }
         /// <summary>
         /// Both label members are leaves tagged as StringArray, so single labels cannot be
         /// addressed through this class.
         /// </summary>
         public global::QuabeVia.PropertyPath SystemLabel {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "systemLabel", typeof(global::QuabeVia.StringArray)); }
         }
         public global::QuabeVia.PropertyPath CustomLabel {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "customLabel", typeof(global::QuabeVia.StringArray)); }
         }
      }
      /// <summary>
      /// Length only, built without a value type argument.
      /// </summary>
      public class LabelConfigSpecArray : global::VmomiSupport.PropertyContainer {
         public LabelConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array of managed StorageProfile references that can be indexed by key.
   /// </summary>
   public class StorageProfileArray : global::VmomiSupport.PropertyContainer {
      public StorageProfileArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The QK form of the key is appended directly to _Path, without _Resolver. The result is a
      /// full StorageProfile node, so the indexed element can be navigated like any other
      /// StorageProfile node.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile this[global::Sps.Profile.StorageProfile key] {
         get { return new global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
