// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualControllerOption : global::Vmomi.Vm.Device.VirtualDeviceOption {
      public static new global::Vmomi.Vm.Device.VirtualControllerOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualControllerOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualControllerOption));
      }
      protected global::Vmomi.Option.IntOption mDevices;
      [global::QuabeVia.FilteredAsAttribute("devices")]
      public global::Vmomi.Option.IntOption Devices {
         get { return this.mDevices; }
         set { this.mDevices = value; }
      }
   }
}
