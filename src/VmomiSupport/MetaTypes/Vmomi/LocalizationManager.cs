// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Builds property paths over the localization manager, its catalog list and each catalog's
   /// fields. From the static PropertyPath root (the mirrored type with an empty path), Catalog
   /// appends _Resolver and "catalog" and hands the result to MessageCatalogArray. That array's
   /// Length is the only step it offers. MessageCatalog has its own static root for paths that
   /// start at a single catalog. LocalizationManagerArray picks a manager by passing the whole
   /// client object to QK.
   /// </summary>
   public class LocalizationManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.LocalizationManager);
      public LocalizationManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.LocalizationManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LocalizationManager(MirroredType, ""); }
      }
      /// <summary>
      /// Returns a container rather than a leaf, so Length can follow. For a node with _Path P,
      /// Catalog.Length gives P + _Resolver + "catalog" + _Resolver + "length", with each node
      /// supplying its own _Resolver.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.LocalizationManager.MessageCatalogArray Catalog {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LocalizationManager.MessageCatalogArray(this._Provider, this._Path + this._Resolver + "catalog"); }
      }
      /// <summary>
      /// Mirrors the nested client type Vmomi.LocalizationManager.MessageCatalog. Its own
      /// MirroredType hides the outer manager's field, so GetMyType and the static root here report
      /// the catalog type, not the manager.
      /// </summary>
      public class MessageCatalog : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.LocalizationManager.MessageCatalog);
         public MessageCatalog(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.LocalizationManager.MessageCatalog PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LocalizationManager.MessageCatalog(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath ModuleName {
            // All four catalog fields are string-typed leaves. From a node whose _Path is P,
            // CatalogUri yields P + _Resolver + "catalogUri".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "moduleName", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath CatalogName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "catalogName", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Locale {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "locale", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath CatalogUri {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "catalogUri", typeof(string)); }
         }
      }
      /// <summary>
      /// Offers only Length and no element indexer, so a path cannot step into one chosen catalog
      /// from here.
      /// </summary>
      public class MessageCatalogArray : global::VmomiSupport.PropertyContainer {
         public MessageCatalogArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class LocalizationManagerArray : global::VmomiSupport.PropertyContainer {
      public LocalizationManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.LocalizationManager this[global::Vmomi.LocalizationManager key] {
         // A managed object is selected by handing the whole object to QK, not a Key property as
         // the data-object lists do. The result is appended to _Path with no _Resolver in between.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LocalizationManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
