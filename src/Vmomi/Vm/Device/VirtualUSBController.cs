// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualUSBController : global::Vmomi.Vm.Device.VirtualController {
      public static new global::Vmomi.Vm.Device.VirtualUSBController NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualUSBController)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualUSBController));
      }
      protected bool? mAutoConnectDevices;
      protected bool? mEhciEnabled;
      [global::QuabeVia.FilteredAsAttribute("autoConnectDevices")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? AutoConnectDevices {
         get { return this.mAutoConnectDevices; }
         set { this.mAutoConnectDevices = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ehciEnabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? EhciEnabled {
         get { return this.mEhciEnabled; }
         set { this.mEhciEnabled = value; }
      }
   }
}
