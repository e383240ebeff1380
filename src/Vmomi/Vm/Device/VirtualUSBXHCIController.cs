// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualUSBXHCIController : global::Vmomi.Vm.Device.VirtualController {
      public static new global::Vmomi.Vm.Device.VirtualUSBXHCIController NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualUSBXHCIController)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualUSBXHCIController));
      }
      protected bool? mAutoConnectDevices;
      [global::QuabeVia.FilteredAsAttribute("autoConnectDevices")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? AutoConnectDevices {
         get { return this.mAutoConnectDevices; }
         set { this.mAutoConnectDevices = value; }
      }
   }
}
