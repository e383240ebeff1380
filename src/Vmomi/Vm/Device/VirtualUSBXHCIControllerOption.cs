// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualUSBXHCIControllerOption : global::Vmomi.Vm.Device.VirtualControllerOption {
      public static new global::Vmomi.Vm.Device.VirtualUSBXHCIControllerOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualUSBXHCIControllerOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualUSBXHCIControllerOption));
      }
      protected global::Vmomi.Option.BoolOption mAutoConnectDevices;
      [global::QuabeVia.FilteredAsAttribute("autoConnectDevices")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.BoolOption AutoConnectDevices {
         get { return this.mAutoConnectDevices; }
         set { this.mAutoConnectDevices = value; }
      }
   }
}
