// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Ext {
   /// <summary>
   /// Exposes product-link members of an extension as path leaves, plus one member that continues
   /// into a managed-entity node. Use starts from the static PropertyPath root and walks outward by
   /// property getters. Each step concatenates the parent path, _Resolver and the member name. The
   /// array type offers only a length leaf.
   /// </summary>
   public class ExtendedProductInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Ext.ExtendedProductInfo);
      public ExtendedProductInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Ext.ExtendedProductInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Ext.ExtendedProductInfo(MirroredType, ""); }
      }
      /// <summary>
      /// The three URL leaves differ only in the member name appended; each is marked as
      /// typeof(string).
      /// </summary>
      public global::QuabeVia.PropertyPath CompanyUrl {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "companyUrl", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ProductUrl {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "productUrl", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ManagementUrl {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "managementUrl", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Self {
         // Returns a ManagedEntity node rather than a leaf, so callers can keep walking into
         // members of the entity it refers to.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "self"); }
      }
   }
   public class ExtendedProductInfoArray : global::VmomiSupport.PropertyContainer {
      public ExtendedProductInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// With no indexer on this array class, the only step available from it is the length.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
