// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualE1000eOption : global::Vmomi.Vm.Device.VirtualEthernetCardOption {
      public static new global::Vmomi.Vm.Device.VirtualE1000eOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualE1000eOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualE1000eOption));
      }
   }
}
