// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.VApp {
   public class ProductSpec : global::VmomiSupport.MetaTypes.Vmomi.Option.ArrayUpdateSpec {
      private static System.Type MirroredType = typeof(global::Vmomi.VApp.ProductSpec);
      public ProductSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductSpec(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductInfo Info {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductInfo(this._Provider, this._Path + this._Resolver + "info"); }
      }
   }
   public class ProductSpecArray : global::VmomiSupport.PropertyContainer {
      public ProductSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
