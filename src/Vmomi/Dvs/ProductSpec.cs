// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Dvs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ProductSpec : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides DynamicData's factory so the result comes back typed as ProductSpec. It is created
      /// through DataObject.New from the runtime type.
      /// </summary>
      public static new global::Vmomi.Dvs.ProductSpec NewInstance() {
         return (global::Vmomi.Dvs.ProductSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.ProductSpec));
      }
      /// <summary>
      /// Vendor, Version and Build are independent optional strings that start null. Nothing here
      /// checks their format or requires them to be set together.
      /// </summary>
      protected string mVendor;
      protected string mVersion;
      protected string mBuild;
      [global::QuabeVia.FilteredAsAttribute("vendor")]
      [global::QuabeVia.OptionalAttribute()]
      public string Vendor {
         get { return this.mVendor; }
         set { this.mVendor = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("version")]
      [global::QuabeVia.OptionalAttribute()]
      public string Version {
         get { return this.mVersion; }
         set { this.mVersion = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("build")]
      [global::QuabeVia.OptionalAttribute()]
      public string Build {
         get { return this.mBuild; }
         set { this.mBuild = value; }
      }
   }
   [System.Serializable]
   public class ProductSpecArray : global::QuabeVia.ArrayObject {
      public ProductSpecArray() {
      }
      public ProductSpecArray(int capacity) : base(capacity) {
      }
      /// <summary>
      /// Wraps an existing ProductSpec array by handing it to the ArrayObject constructor. The
      /// implicit operator below routes through this constructor.
      /// </summary>
      public ProductSpecArray(global::Vmomi.Dvs.ProductSpec[] c) : base(c) {
      }
      public static implicit operator ProductSpecArray(global::Vmomi.Dvs.ProductSpec[] rhs) {
         return new ProductSpecArray(rhs);
      }
      /// <summary>
      /// Hides the base indexer with a get-only typed one. The cast fails for an element that is
      /// not a ProductSpec, and a null element passes through.
      /// </summary>
      public new global::Vmomi.Dvs.ProductSpec this[int index] {
         get { return (global::Vmomi.Dvs.ProductSpec)GetElement(index); }
      }
      public void Append(global::Vmomi.Dvs.ProductSpec item) {
         // The object cast is what makes this call reach ArrayObject. Without it, C# would bind it
         // to this same typed overload and recurse indefinitely.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Dvs.ProductSpec val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Dvs.ProductSpec item) {
         Remove((object)item);
      }
   }
}
