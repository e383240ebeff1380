// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile.Host {
   public class StaticRouteProfile : global::VmomiSupport.MetaTypes.Vmomi.Profile.ApplyProfile {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.Host.StaticRouteProfile);
      public StaticRouteProfile(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.StaticRouteProfile PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.StaticRouteProfile(MirroredType, ""); }
      }
   }
   public class StaticRouteProfileArray : global::VmomiSupport.PropertyContainer {
      public StaticRouteProfileArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
