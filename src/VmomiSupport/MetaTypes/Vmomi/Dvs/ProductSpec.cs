// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Dvs {
   /// <summary>
   /// Gives typed paths to the vendor, version and build string leaves of a switch product spec.
   /// </summary>
   public class ProductSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Dvs.ProductSpec);
      public ProductSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Each read returns a new root with an empty path, so two reads give distinct objects that
      /// hold the same path.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.ProductSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.ProductSpec(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Vendor {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vendor", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Version {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "version", typeof(string)); }
      }
      /// <summary>
      /// Build is tagged string, not a number, so the path's value type implies no numeric
      /// comparison.
      /// </summary>
      public global::QuabeVia.PropertyPath Build {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "build", typeof(string)); }
      }
   }
   /// <summary>
   /// Offers only Length, with no indexer into single entries.
   /// </summary>
   public class ProductSpecArray : global::VmomiSupport.PropertyContainer {
      public ProductSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
