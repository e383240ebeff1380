// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   public class VimFault : global::VmomiSupport.MetaTypes.Vmomi.Fault.MethodFault {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.VimFault);
      public VimFault(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.VimFault PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.VimFault(MirroredType, ""); }
      }
   }
   public class VimFaultArray : global::VmomiSupport.PropertyContainer {
      public VimFaultArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
