// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AntiAffinityRuleSpec : global::Vmomi.Cluster.RuleInfo {
      public static new global::Vmomi.Cluster.AntiAffinityRuleSpec NewInstance() {
         return (global::Vmomi.Cluster.AntiAffinityRuleSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.AntiAffinityRuleSpec));
      }
      protected global::Vmomi.VirtualMachineArray mVm;
      [global::QuabeVia.FilteredAsAttribute("vm")]
      public global::Vmomi.VirtualMachineArray Vm {
         get { return this.mVm; }
         set { this.mVm = value; }
      }
   }
}
