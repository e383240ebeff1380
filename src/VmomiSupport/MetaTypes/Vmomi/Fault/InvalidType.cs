// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   public class InvalidType : global::VmomiSupport.MetaTypes.Vmomi.Fault.InvalidArgument {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.InvalidType);
      public InvalidType(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.InvalidType PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.InvalidType(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.KeyValue Argument {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyValue(this._Provider, this._Path + this._Resolver + "argument"); }
      }
   }
   public class InvalidTypeArray : global::VmomiSupport.PropertyContainer {
      public InvalidTypeArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
