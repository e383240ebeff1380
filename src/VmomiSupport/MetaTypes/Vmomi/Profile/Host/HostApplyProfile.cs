// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile.Host {
   public class HostApplyProfile : global::VmomiSupport.MetaTypes.Vmomi.Profile.ApplyProfile {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.Host.HostApplyProfile);
      public HostApplyProfile(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostApplyProfile PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostApplyProfile(MirroredType, ""); }
      }
   }
   public class HostApplyProfileArray : global::VmomiSupport.PropertyContainer {
      public HostApplyProfileArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
