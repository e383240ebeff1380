// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   public class BoolPolicy : global::VmomiSupport.MetaTypes.Vmomi.InheritablePolicy {
      private static System.Type MirroredType = typeof(global::Vmomi.BoolPolicy);
      public BoolPolicy(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Value {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "value", typeof(bool?)); }
      }
   }
   public class BoolPolicyArray : global::VmomiSupport.PropertyContainer {
      public BoolPolicyArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
