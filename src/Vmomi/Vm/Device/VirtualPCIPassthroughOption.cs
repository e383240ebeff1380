// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualPCIPassthroughOption : global::Vmomi.Vm.Device.VirtualDeviceOption {
      public static new global::Vmomi.Vm.Device.VirtualPCIPassthroughOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualPCIPassthroughOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualPCIPassthroughOption));
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DeviceBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualPCIPassthroughOption.DeviceBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualPCIPassthroughOption.DeviceBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualPCIPassthroughOption.DeviceBackingOption));
         }
      }
   }
}
