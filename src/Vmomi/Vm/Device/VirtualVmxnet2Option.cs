// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualVmxnet2Option : global::Vmomi.Vm.Device.VirtualVmxnetOption {
      public static new global::Vmomi.Vm.Device.VirtualVmxnet2Option NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualVmxnet2Option)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualVmxnet2Option));
      }
   }
}
