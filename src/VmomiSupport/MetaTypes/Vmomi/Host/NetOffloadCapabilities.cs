// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   public class NetOffloadCapabilities : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.NetOffloadCapabilities);
      public NetOffloadCapabilities(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.NetOffloadCapabilities PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetOffloadCapabilities(MirroredType, ""); }
      }
   }
   public class NetOffloadCapabilitiesArray : global::VmomiSupport.PropertyContainer {
      public NetOffloadCapabilitiesArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
