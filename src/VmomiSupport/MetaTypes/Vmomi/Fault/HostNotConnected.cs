// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   public class HostNotConnected : global::VmomiSupport.MetaTypes.Vmomi.Fault.HostCommunication {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.HostNotConnected);
      public HostNotConnected(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.HostNotConnected PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.HostNotConnected(MirroredType, ""); }
      }
   }
   public class HostNotConnectedArray : global::VmomiSupport.PropertyContainer {
      public HostNotConnectedArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
