// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   public class StringPolicy : global::VmomiSupport.MetaTypes.Vmomi.InheritablePolicy {
      private static System.Type MirroredType = typeof(global::Vmomi.StringPolicy);
      public StringPolicy(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.StringPolicy PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StringPolicy(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Value {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "value", typeof(string)); }
      }
   }
   public class StringPolicyArray : global::VmomiSupport.PropertyContainer {
      public StringPolicyArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
