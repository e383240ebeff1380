// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   public class NoPermission : global::VmomiSupport.MetaTypes.Vmomi.Fault.RuntimeFault {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.NoPermission);
      public NoPermission(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.NoPermission PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.NoPermission(MirroredType, ""); }
      }
   }
   public class NoPermissionArray : global::VmomiSupport.PropertyContainer {
      public NoPermissionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
