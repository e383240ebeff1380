// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualSCSIPassthrough : global::Vmomi.Vm.Device.VirtualDevice {
      public static new global::Vmomi.Vm.Device.VirtualSCSIPassthrough NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualSCSIPassthrough)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSCSIPassthrough));
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DeviceBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualSCSIPassthrough.DeviceBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualSCSIPassthrough.DeviceBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSCSIPassthrough.DeviceBackingInfo));
         }
      }
   }
}
