// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualUSBControllerOption : global::Vmomi.Vm.Device.VirtualControllerOption {
      public static new global::Vmomi.Vm.Device.VirtualUSBControllerOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualUSBControllerOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualUSBControllerOption));
      }
      protected global::Vmomi.Option.BoolOption mAutoConnectDevices;
      protected global::Vmomi.Option.BoolOption mEhciSupported;
      [global::QuabeVia.FilteredAsAttribute("autoConnectDevices")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.BoolOption AutoConnectDevices {
         get { return this.mAutoConnectDevices; }
         set { this.mAutoConnectDevices = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ehciSupported")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.BoolOption EhciSupported {
         get { return this.mEhciSupported; }
         set { this.mEhciSupported = value; }
      }
   }
}
