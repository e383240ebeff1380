// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   public class LongPolicy : global::VmomiSupport.MetaTypes.Vmomi.InheritablePolicy {
      private static System.Type MirroredType = typeof(global::Vmomi.LongPolicy);
      public LongPolicy(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.LongPolicy PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LongPolicy(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Value {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "value", typeof(long?)); }
      }
   }
   public class LongPolicyArray : global::VmomiSupport.PropertyContainer {
      public LongPolicyArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
