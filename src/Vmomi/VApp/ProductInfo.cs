// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.VApp {
   /// <summary>
   /// Holds one product entry: nine optional strings and an integer Key. Each property wraps a
   /// protected field and is paired, through FilteredAs, with the lower-camel name given in its
   /// attribute.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ProductInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Returns the object that DataObject.New builds for this type, cast down to ProductInfo. The
      /// new keyword hides the inherited NewInstance, so callers get the derived type directly.
      /// </summary>
      public static new global::Vmomi.VApp.ProductInfo NewInstance() {
         return (global::Vmomi.VApp.ProductInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VApp.ProductInfo));
      }
      /// <summary>
      /// The string fields start as null and are written only through their setters. No property
      /// checks or trims the value it stores.
      /// </summary>
      protected string mAppUrl;
      protected string mClassId;
      protected string mFullVersion;
      protected string mInstanceId;
      /// <summary>
      /// The only field of a value type. Key reads 0 until it is set, so an unset key cannot be
      /// told apart from a key of 0.
      /// </summary>
      protected int mKey;
      protected string mName;
      protected string mProductUrl;
      protected string mVendor;
      protected string mVendorUrl;
      protected string mVersion;
      [global::QuabeVia.FilteredAsAttribute("appUrl")]
      [global::QuabeVia.OptionalAttribute()]
      public string AppUrl {
         get { return this.mAppUrl; }
         set { this.mAppUrl = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("classId")]
      [global::QuabeVia.OptionalAttribute()]
      public string ClassId {
         get { return this.mClassId; }
         set { this.mClassId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("fullVersion")]
      [global::QuabeVia.OptionalAttribute()]
      public string FullVersion {
         get { return this.mFullVersion; }
         set { this.mFullVersion = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("instanceId")]
      [global::QuabeVia.OptionalAttribute()]
      public string InstanceId {
         get { return this.mInstanceId; }
         set { this.mInstanceId = value; }
      }
      /// <summary>
      /// Unlike every other property here, Key carries no OptionalAttribute.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("key")]
      public int Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("name")]
      [global::QuabeVia.OptionalAttribute()]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("productUrl")]
      [global::QuabeVia.OptionalAttribute()]
      public string ProductUrl {
         get { return this.mProductUrl; }
         set { this.mProductUrl = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vendor")]
      [global::QuabeVia.OptionalAttribute()]
      public string Vendor {
         get { return this.mVendor; }
         set { this.mVendor = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vendorUrl")]
      [global::QuabeVia.OptionalAttribute()]
      public string VendorUrl {
         get { return this.mVendorUrl; }
         set { this.mVendorUrl = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("version")]
      [global::QuabeVia.OptionalAttribute()]
      public string Version {
         get { return this.mVersion; }
         set { this.mVersion = value; }
      }
   }
   /// <summary>
   /// The same typed-array pattern as OvfSectionInfoArray: the members cast, then forward to
   /// ArrayObject.
   /// </summary>
   [System.Serializable]
   public class ProductInfoArray : global::QuabeVia.ArrayObject {
      public ProductInfoArray() {
      }
      public ProductInfoArray(int capacity) : base(capacity) {
      }
      public ProductInfoArray(global::Vmomi.VApp.ProductInfo[] c) : base(c) {
      }
      /// <summary>
      /// Lets a plain array be assigned where the wrapper is expected. For example,
      /// ProductInfoArray a = new ProductInfo[] { p, q }; runs the array constructor and yields a
      /// two-element wrapper.
      /// </summary>
      public static implicit operator ProductInfoArray(global::Vmomi.VApp.ProductInfo[] rhs) {
         return new ProductInfoArray(rhs);
      }
      /// <summary>
      /// Read-only, and it hides the base indexer. It throws InvalidCastException if the stored
      /// element is not a ProductInfo.
      /// </summary>
      public new global::Vmomi.VApp.ProductInfo this[int index] {
         get { return (global::Vmomi.VApp.ProductInfo)GetElement(index); }
      }
      /// <summary>
      /// Casts to object so the call reaches the base overload instead of recursing into this one.
      /// </summary>
      public void Append(global::Vmomi.VApp.ProductInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.VApp.ProductInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.VApp.ProductInfo item) {
         Remove((object)item);
      }
   }
}
