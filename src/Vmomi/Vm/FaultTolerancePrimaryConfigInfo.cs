// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FaultTolerancePrimaryConfigInfo : global::Vmomi.Vm.FaultToleranceConfigInfo {
      public static new global::Vmomi.Vm.FaultTolerancePrimaryConfigInfo NewInstance() {
         return (global::Vmomi.Vm.FaultTolerancePrimaryConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.FaultTolerancePrimaryConfigInfo));
      }
      protected global::Vmomi.VirtualMachineArray mSecondaries;
      [global::QuabeVia.FilteredAsAttribute("secondaries")]
      public global::Vmomi.VirtualMachineArray Secondaries {
         get { return this.mSecondaries; }
         set { this.mSecondaries = value; }
      }
   }
}
