// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   public class InvalidArgument : global::VmomiSupport.MetaTypes.Vmomi.Fault.RuntimeFault {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.InvalidArgument);
      public InvalidArgument(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.InvalidArgument PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.InvalidArgument(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath InvalidProperty {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "invalidProperty", typeof(string)); }
      }
   }
   public class InvalidArgumentArray : global::VmomiSupport.PropertyContainer {
      public InvalidArgumentArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
