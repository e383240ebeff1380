// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FaultToleranceSecondaryOpResult : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.FaultToleranceSecondaryOpResult NewInstance() {
         return (global::Vmomi.Vm.FaultToleranceSecondaryOpResult)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.FaultToleranceSecondaryOpResult));
      }
      protected global::Vmomi.Cluster.PowerOnVmResult mPowerOnResult;
      [global::QuabeVia.FilteredAsAttribute("powerOnResult")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.PowerOnVmResult PowerOnResult {
         get { return this.mPowerOnResult; }
         set { this.mPowerOnResult = value; }
      }
   }
}
