// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Path builder for the host cache configuration manager. It exposes a ConfigureCache method
   /// name, an array of per-datastore cache info entries, and a spec type that mirrors those
   /// entries.
   /// </summary>
   public class CacheConfigurationManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.CacheConfigurationManager);
      /// <summary>
      /// Null until the static constructor runs, which C# does before any static member of the type
      /// is read.
      /// </summary>
      public static readonly global::QuabeVia.MethodName ConfigureCache = null;
      public CacheConfigurationManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager(MirroredType, ""); }
      }
      static CacheConfigurationManager() {
         // MirroredType is initialized before this body, so the lookup is made against the manager
         // type.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         ConfigureCache = mnp["ConfigureCache", "ConfigureCache"];
      }
      /// <summary>
      /// The trailing underscore keeps this member from clashing with the nested class
      /// CacheConfigurationInfo. It appends _Resolver and "cacheConfigurationInfo".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfoArray CacheConfigurationInfo_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfoArray(this._Provider, this._Path + this._Resolver + "cacheConfigurationInfo"); }
      }
      /// <summary>
      /// One cache entry. Its Key is a Datastore builder, so a path can run on into that
      /// datastore's members.
      /// </summary>
      public class CacheConfigurationInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Shadows the outer MirroredType inside this class, so GetMyType and PropertyPath here
         /// use the info type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfo);
         public CacheConfigurationInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfo(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Datastore Key {
            // Appends _Resolver and "key" and returns a Datastore builder on the same _Provider,
            // not a leaf.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "key"); }
         }
         public global::QuabeVia.PropertyPath SwapSize {
            // Typed as long. The same wire name in CacheConfigurationSpec below has the same type.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "swapSize", typeof(long)); }
         }
      }
      public class CacheConfigurationInfoArray : global::VmomiSupport.PropertyContainer {
         public CacheConfigurationInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfo this[global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfo key] {
            // Picks an entry by QK of its Key, the datastore, with nothing between it and _Path. A
            // null entry throws before QK is called.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfo(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            // Length for the info array, declared without a value type.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Path builder for the cache spec data. It has the same two fields as the info entry, but
      /// the datastore sits under the name "datastore" rather than "key".
      /// </summary>
      public class CacheConfigurationSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationSpec);
         public CacheConfigurationSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager.CacheConfigurationSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager.CacheConfigurationSpec(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Datastore Datastore {
            // Returns a Datastore builder at this path plus _Resolver and "datastore".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "datastore"); }
         }
         public global::QuabeVia.PropertyPath SwapSize {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "swapSize", typeof(long)); }
         }
      }
      /// <summary>
      /// Only Length, with no indexer, so single specs in an array can't be addressed through it.
      /// </summary>
      public class CacheConfigurationSpecArray : global::VmomiSupport.PropertyContainer {
         public CacheConfigurationSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array of whole manager objects, indexed by the object itself.
   /// </summary>
   public class CacheConfigurationManagerArray : global::VmomiSupport.PropertyContainer {
      public CacheConfigurationManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager this[global::Vmomi.Host.CacheConfigurationManager key] {
         // Passes the manager object to QK and appends the result directly to _Path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
