// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Same shape as the affinity spec but mirrors Vmomi.Cluster.AntiAffinityRuleSpec. GetMyType and
   /// the static root both use that type.
   /// </summary>
   public class AntiAffinityRuleSpec : global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleInfo {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.AntiAffinityRuleSpec);
      public AntiAffinityRuleSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Static entry point that starts a chain from an empty path, with the mirrored type as the
      /// first constructor argument.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.AntiAffinityRuleSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.AntiAffinityRuleSpec(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray Vm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray(this._Provider, this._Path + this._Resolver + "vm"); }
      }
   }
   public class AntiAffinityRuleSpecArray : global::VmomiSupport.PropertyContainer {
      public AntiAffinityRuleSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Element lookup appends QK(key.Key) straight to _Path. Only the argument's Key is read, so
      /// two specs with equal keys yield the same path, and a null argument throws before any node
      /// is built.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.AntiAffinityRuleSpec this[global::Vmomi.Cluster.AntiAffinityRuleSpec key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.AntiAffinityRuleSpec(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
