// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Action {
   public class MethodActionArgument : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Action.MethodActionArgument);
      public MethodActionArgument(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Action.MethodActionArgument PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Action.MethodActionArgument(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Value {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "value", typeof(object)); }
      }
   }
   public class MethodActionArgumentArray : global::VmomiSupport.PropertyContainer {
      public MethodActionArgumentArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
