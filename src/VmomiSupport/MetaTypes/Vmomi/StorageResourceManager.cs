// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Wraps StorageResourceManager paths and holds MethodName handles for its server operations. It
   /// also nests wrappers for the pod DRS entry and the IO allocation and IORM types, each with its
   /// own MirroredType and array companion.
   /// </summary>
   public class StorageResourceManager : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// This field is declared before the MethodName fields. Static field initializers run in text
      /// order before the static constructor body, so this value is already set when the
      /// constructor passes it to MethodNameProvider.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.StorageResourceManager);
      /// <summary>
      /// These handles start as null and are replaced in the static constructor. The class has an
      /// explicit static constructor, so the first access to any static member, including these
      /// fields or PropertyPath, runs that constructor first. Readers therefore get the provider's
      /// result, not the initial null.
      /// </summary>
      public static readonly global::QuabeVia.MethodName ConfigureStorageDrsForPod = null;
      public static readonly global::QuabeVia.MethodName ApplyRecommendation = null;
      public static readonly global::QuabeVia.MethodName ApplyRecommendationToPod = null;
      public static readonly global::QuabeVia.MethodName RefreshRecommendation = null;
      public static readonly global::QuabeVia.MethodName ConfigureDatastoreIORM = null;
      public static readonly global::QuabeVia.MethodName RecommendDatastores = null;
      public StorageResourceManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager(MirroredType, ""); }
      }
      static StorageResourceManager() {
         // One provider is built from the mirrored server type and used for all six lookups. It is
         // held only in a local, not in a field.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // The lookups run in declaration order. If any one of them throws, the static constructor
         // fails, and every later use of this type raises TypeInitializationException.
         ConfigureStorageDrsForPod = mnp["ConfigureStorageDrsForPod", "ConfigureStorageDrsForPod"];
         ApplyRecommendation = mnp["ApplyRecommendation", "ApplyRecommendation"];
         ApplyRecommendationToPod = mnp["ApplyRecommendationToPod", "ApplyRecommendationToPod"];
         RefreshRecommendation = mnp["RefreshRecommendation", "RefreshRecommendation"];
         ConfigureDatastoreIORM = mnp["ConfigureDatastoreIORM", "ConfigureDatastoreIORM"];
         RecommendDatastores = mnp["RecommendDatastores", "RecommendDatastores"];
      }
      public class PodStorageDrsEntry : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This field hides the outer manager's MirroredType inside PodStorageDrsEntry, so
         /// GetMyType here reports the nested server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.StorageResourceManager.PodStorageDrsEntry);
         public PodStorageDrsEntry(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.PodStorageDrsEntry PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.PodStorageDrsEntry(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.ConfigInfo StorageDrsConfig {
            // This returns the StorageDrs.ConfigInfo wrapper, continuing the path under
            // "storageDrsConfig" for further navigation into the pod's settings.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.ConfigInfo(this._Provider, this._Path + this._Resolver + "storageDrsConfig"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Cluster.RecommendationArray Recommendation {
            // Recommendation, DrsFault and ActionHistory each return a Cluster array wrapper built
            // from path + R + field name. What can be addressed after that depends on those array
            // classes.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.RecommendationArray(this._Provider, this._Path + this._Resolver + "recommendation"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsFaultsArray DrsFault {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsFaultsArray(this._Provider, this._Path + this._Resolver + "drsFault"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Cluster.ActionHistoryArray ActionHistory {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.ActionHistoryArray(this._Provider, this._Path + this._Resolver + "actionHistory"); }
         }
      }
      /// <summary>
      /// This array wrapper exposes only Length, so single entries can't be indexed here.
      /// </summary>
      public class PodStorageDrsEntryArray : global::VmomiSupport.PropertyContainer {
         public PodStorageDrsEntryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// IOAllocationInfo mixes a leaf (limit) with a wrapper (shares), so only Shares can be
      /// navigated further.
      /// </summary>
      public class IOAllocationInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.StorageResourceManager.IOAllocationInfo);
         public IOAllocationInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.IOAllocationInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.IOAllocationInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Limit {
            // The leaf is declared long?, so an absent limit can be represented as null.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "limit", typeof(long?)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.SharesInfo Shares {
            // This continues into SharesInfo with the path extended by R + "shares".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.SharesInfo(this._Provider, this._Path + this._Resolver + "shares"); }
         }
      }
      public class IOAllocationInfoArray : global::VmomiSupport.PropertyContainer {
         public IOAllocationInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Both members of IOAllocationOption return option wrappers rather than leaves, so any value
      /// is reached one level further down.
      /// </summary>
      public class IOAllocationOption : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.StorageResourceManager.IOAllocationOption);
         public IOAllocationOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.IOAllocationOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.IOAllocationOption(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Option.LongOption LimitOption {
            // This continues into LongOption under "limitOption", paired with SharesOption below.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.LongOption(this._Provider, this._Path + this._Resolver + "limitOption"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.SharesOption SharesOption {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.SharesOption(this._Provider, this._Path + this._Resolver + "sharesOption"); }
         }
      }
      public class IOAllocationOptionArray : global::VmomiSupport.PropertyContainer {
         public IOAllocationOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// IORMConfigInfo declares its leaves as non-nullable bool and int. The same fields in
      /// IORMConfigSpec are declared bool? and int?.
      /// </summary>
      public class IORMConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.StorageResourceManager.IORMConfigInfo);
         public IORMConfigInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.IORMConfigInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.IORMConfigInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Enabled {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath CongestionThreshold {
            // This leaf is a plain int, unlike the int? declared for the same field in
            // IORMConfigSpec.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "congestionThreshold", typeof(int)); }
         }
      }
      public class IORMConfigInfoArray : global::VmomiSupport.PropertyContainer {
         public IORMConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// IORMConfigSpec has the same two field names as IORMConfigInfo but with nullable value
      /// types, so either field may be left null.
      /// </summary>
      public class IORMConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.StorageResourceManager.IORMConfigSpec);
         public IORMConfigSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.IORMConfigSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.IORMConfigSpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Enabled {
            // bool? lets Enabled be null when it is not given, unlike the bool declared for the
            // same field in IORMConfigInfo.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath CongestionThreshold {
            // int? lets CongestionThreshold be null, in contrast to the plain int of the same
            // field in IORMConfigInfo.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "congestionThreshold", typeof(int?)); }
         }
      }
      public class IORMConfigSpecArray : global::VmomiSupport.PropertyContainer {
         public IORMConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array of manager wrappers. Its indexer passes the key object itself to QK.
   /// </summary>
   public class StorageResourceManagerArray : global::VmomiSupport.PropertyContainer {
      public StorageResourceManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager this[global::Vmomi.StorageResourceManager key] {
         // The QK result is appended to _Path without _Resolver, which is the same pattern the
         // other reference-keyed arrays use.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
