// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   public class InheritablePolicy : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.InheritablePolicy);
      public InheritablePolicy(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.InheritablePolicy PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.InheritablePolicy(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Inherited {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "inherited", typeof(bool)); }
      }
   }
   public class InheritablePolicyArray : global::VmomiSupport.PropertyContainer {
      public InheritablePolicyArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
