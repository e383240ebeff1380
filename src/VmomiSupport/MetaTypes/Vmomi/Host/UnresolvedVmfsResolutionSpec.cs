// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Has the same ExtentDevicePath StringArray leaf as UnresolvedVmfsResignatureSpec and adds the
   /// string leaf UuidResolution. Both classes build their path strings the same way.
   /// </summary>
   public class UnresolvedVmfsResolutionSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.UnresolvedVmfsResolutionSpec);
      public UnresolvedVmfsResolutionSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.UnresolvedVmfsResolutionSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.UnresolvedVmfsResolutionSpec(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath ExtentDevicePath {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "extentDevicePath", typeof(global::QuabeVia.StringArray)); }
      }
      /// <summary>
      /// Typed as string. Like every getter here, it builds a new path object on each call.
      /// </summary>
      public global::QuabeVia.PropertyPath UuidResolution {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uuidResolution", typeof(string)); }
      }
   }
   /// <summary>
   /// Exposes Length only, with no indexer.
   /// </summary>
   public class UnresolvedVmfsResolutionSpecArray : global::VmomiSupport.PropertyContainer {
      public UnresolvedVmfsResolutionSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
