// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DiskDeviceInfo : global::Vmomi.Vm.TargetInfo {
      public static new global::Vmomi.Vm.DiskDeviceInfo NewInstance() {
         return (global::Vmomi.Vm.DiskDeviceInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.DiskDeviceInfo));
      }
   }
}
