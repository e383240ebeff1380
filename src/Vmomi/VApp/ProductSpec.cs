// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.VApp {
   /// <summary>
   /// Adds one optional ProductInfo to the members inherited from ArrayUpdateSpec. Info stores a
   /// reference, not a copy, so later changes to that ProductInfo show through the spec.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ProductSpec : global::Vmomi.Option.ArrayUpdateSpec {
      /// <summary>
      /// New hides the base factory so the result is typed as ProductSpec. The cast fails with
      /// InvalidCastException if DataObject.New returns another type.
      /// </summary>
      public static new global::Vmomi.VApp.ProductSpec NewInstance() {
         return (global::Vmomi.VApp.ProductSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VApp.ProductSpec));
      }
      protected global::Vmomi.VApp.ProductInfo mInfo;
      [global::QuabeVia.FilteredAsAttribute("info")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.ProductInfo Info {
         get { return this.mInfo; }
         set { this.mInfo = value; }
      }
   }
   /// <summary>
   /// Typed wrapper whose members cast ProductSpec to and from object and forward to ArrayObject.
   /// </summary>
   [System.Serializable]
   public class ProductSpecArray : global::QuabeVia.ArrayObject {
      public ProductSpecArray() {
      }
      public ProductSpecArray(int capacity) : base(capacity) {
      }
      public ProductSpecArray(global::Vmomi.VApp.ProductSpec[] c) : base(c) {
      }
      public static implicit operator ProductSpecArray(global::Vmomi.VApp.ProductSpec[] rhs) {
         return new ProductSpecArray(rhs);
      }
      public new global::Vmomi.VApp.ProductSpec this[int index] {
         get { return (global::Vmomi.VApp.ProductSpec)GetElement(index); }
      }
      /// <summary>
      /// Without the object cast, this call would bind back to itself and never end.
      /// </summary>
      public void Append(global::Vmomi.VApp.ProductSpec item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.VApp.ProductSpec val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.VApp.ProductSpec item) {
         Remove((object)item);
      }
   }
}
