// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   public class RuleSpec : global::VmomiSupport.MetaTypes.Vmomi.Option.ArrayUpdateSpec {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.RuleSpec);
      public RuleSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleSpec(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleInfo Info {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleInfo(this._Provider, this._Path + this._Resolver + "info"); }
      }
   }
   public class RuleSpecArray : global::VmomiSupport.PropertyContainer {
      public RuleSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
