// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualPCNet32 : global::Vmomi.Vm.Device.VirtualEthernetCard {
      public static new global::Vmomi.Vm.Device.VirtualPCNet32 NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualPCNet32)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualPCNet32));
      }
   }
}
