// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   public class NoCompatibleSoftAffinityHost : global::VmomiSupport.MetaTypes.Vmomi.Fault.VimFault {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.NoCompatibleSoftAffinityHost);
      public NoCompatibleSoftAffinityHost(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.NoCompatibleSoftAffinityHost PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.NoCompatibleSoftAffinityHost(MirroredType, ""); }
      }
   }
   public class NoCompatibleSoftAffinityHostArray : global::VmomiSupport.PropertyContainer {
      public NoCompatibleSoftAffinityHostArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
