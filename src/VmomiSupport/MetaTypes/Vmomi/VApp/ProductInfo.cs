// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.VApp {
   /// <summary>
   /// Describes where a product record's fields sit rather than holding their values. Each instance
   /// keeps only a provider and a path string from its base class. Each member getter returns a new
   /// object whose path is the current path, then the resolver text, then one server member name.
   /// </summary>
   public class ProductInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Static field initializers run before the class is first used, so GetMyType and the
      /// PropertyPath root see this type and not null.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.VApp.ProductInfo);
      public ProductInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns the mirrored server type to the base class no matter which type was passed to the
      /// constructor.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Gives a new root on every call, with MirroredType as provider and an empty path. So
      /// PropertyPath.Vendor ends up with the path "" plus the resolver text plus "vendor".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath AppUrl {
         // Nothing is cached: each read builds a new PropertyPath. The third argument records the
         // CLR type of the value found at the end of the path.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "appUrl", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ClassId {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "classId", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath FullVersion {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fullVersion", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath InstanceId {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "instanceId", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Key {
         // Key is recorded as a plain int. VmConfigSpec and MksTicket record their numeric members
         // as int?. The array indexer below addresses elements through this same Key value on the
         // client object.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ProductUrl {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "productUrl", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Vendor {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vendor", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath VendorUrl {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vendorUrl", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Version {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "version", typeof(string)); }
      }
   }
   /// <summary>
   /// Wraps a list of product records. It exposes only element lookup and a length path, with no
   /// per-field members of its own.
   /// </summary>
   public class ProductInfoArray : global::VmomiSupport.PropertyContainer {
      public ProductInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Looks up one element by the client object's Key. QK is applied to key.Key, and the result
      /// is appended straight to the array's path with no resolver text in between. A null key
      /// throws NullReferenceException before any path is built.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductInfo this[global::Vmomi.VApp.ProductInfo key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductInfo(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Uses the two-argument PropertyPath constructor, so unlike the member paths it records
         // no value type.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
