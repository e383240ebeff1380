// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Its one property, ExtentDevicePath, is a leaf typed StringArray, so a path through it ends at
   /// a list of strings and can't go deeper.
   /// </summary>
   public class UnresolvedVmfsResignatureSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.UnresolvedVmfsResignatureSpec);
      public UnresolvedVmfsResignatureSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.UnresolvedVmfsResignatureSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.UnresolvedVmfsResignatureSpec(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath ExtentDevicePath {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "extentDevicePath", typeof(global::QuabeVia.StringArray)); }
      }
   }
   /// <summary>
   /// Exposes Length only, with no indexer to address single specs.
   /// </summary>
   public class UnresolvedVmfsResignatureSpecArray : global::VmomiSupport.PropertyContainer {
      public UnresolvedVmfsResignatureSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
