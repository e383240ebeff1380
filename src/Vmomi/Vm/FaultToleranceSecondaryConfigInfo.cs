// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FaultToleranceSecondaryConfigInfo : global::Vmomi.Vm.FaultToleranceConfigInfo {
      public static new global::Vmomi.Vm.FaultToleranceSecondaryConfigInfo NewInstance() {
         return (global::Vmomi.Vm.FaultToleranceSecondaryConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.FaultToleranceSecondaryConfigInfo));
      }
      protected global::Vmomi.VirtualMachine mPrimaryVM;
      [global::QuabeVia.FilteredAsAttribute("primaryVM")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VirtualMachine PrimaryVM {
         get { return this.mPrimaryVM; }
         set { this.mPrimaryVM = value; }
      }
   }
}
