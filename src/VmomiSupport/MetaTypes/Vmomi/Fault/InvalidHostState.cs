// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   public class InvalidHostState : global::VmomiSupport.MetaTypes.Vmomi.Fault.InvalidState {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.InvalidHostState);
      public InvalidHostState(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.InvalidHostState PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.InvalidHostState(MirroredType, ""); }
      }
   }
   public class InvalidHostStateArray : global::VmomiSupport.PropertyContainer {
      public InvalidHostStateArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
