// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Derives from the RuleInfo meta type, so it carries whatever paths that base offers plus vm.
   /// GetMyType is overridden to report Vmomi.Cluster.AffinityRuleSpec.
   /// </summary>
   public class AffinityRuleSpec : global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleInfo {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.AffinityRuleSpec);
      public AffinityRuleSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.AffinityRuleSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.AffinityRuleSpec(MirroredType, ""); }
      }
      /// <summary>
      /// vm returns VirtualMachineArray, a container, not a single VirtualMachine node.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray Vm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray(this._Provider, this._Path + this._Resolver + "vm"); }
      }
   }
   public class AffinityRuleSpecArray : global::VmomiSupport.PropertyContainer {
      public AffinityRuleSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Addresses one element by the Key of a live Vmomi.Cluster.AffinityRuleSpec. The path is
      /// this array's _Path followed directly by QK(key.Key), with no _Resolver in between. A null
      /// key throws NullReferenceException when key.Key is read, before any node is built.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.AffinityRuleSpec this[global::Vmomi.Cluster.AffinityRuleSpec key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.AffinityRuleSpec(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
