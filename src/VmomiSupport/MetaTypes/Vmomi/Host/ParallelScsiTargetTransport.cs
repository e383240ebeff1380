// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   public class ParallelScsiTargetTransport : global::VmomiSupport.MetaTypes.Vmomi.Host.TargetTransport {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.ParallelScsiTargetTransport);
      public ParallelScsiTargetTransport(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.ParallelScsiTargetTransport PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ParallelScsiTargetTransport(MirroredType, ""); }
      }
   }
   public class ParallelScsiTargetTransportArray : global::VmomiSupport.PropertyContainer {
      public ParallelScsiTargetTransportArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
