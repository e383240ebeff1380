// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   public class FibreChannelOverEthernetTargetTransport : global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelTargetTransport {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.FibreChannelOverEthernetTargetTransport);
      public FibreChannelOverEthernetTargetTransport(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelOverEthernetTargetTransport PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelOverEthernetTargetTransport(MirroredType, ""); }
      }
   }
   public class FibreChannelOverEthernetTargetTransportArray : global::VmomiSupport.PropertyContainer {
      public FibreChannelOverEthernetTargetTransportArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
