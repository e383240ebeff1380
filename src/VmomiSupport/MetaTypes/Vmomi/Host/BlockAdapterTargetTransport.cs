// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   public class BlockAdapterTargetTransport : global::VmomiSupport.MetaTypes.Vmomi.Host.TargetTransport {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.BlockAdapterTargetTransport);
      public BlockAdapterTargetTransport(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.BlockAdapterTargetTransport PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.BlockAdapterTargetTransport(MirroredType, ""); }
      }
   }
   public class BlockAdapterTargetTransportArray : global::VmomiSupport.PropertyContainer {
      public BlockAdapterTargetTransportArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
