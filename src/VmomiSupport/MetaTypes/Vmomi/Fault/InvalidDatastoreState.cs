// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   public class InvalidDatastoreState : global::VmomiSupport.MetaTypes.Vmomi.Fault.InvalidState {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.InvalidDatastoreState);
      public InvalidDatastoreState(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.InvalidDatastoreState PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.InvalidDatastoreState(MirroredType, ""); }
      }
   }
   public class InvalidDatastoreStateArray : global::VmomiSupport.PropertyContainer {
      public InvalidDatastoreStateArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
