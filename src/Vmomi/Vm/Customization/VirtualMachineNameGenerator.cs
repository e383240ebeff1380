// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualMachineNameGenerator : global::Vmomi.Vm.Customization.NameGenerator {
      public static new global::Vmomi.Vm.Customization.VirtualMachineNameGenerator NewInstance() {
         return (global::Vmomi.Vm.Customization.VirtualMachineNameGenerator)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.VirtualMachineNameGenerator));
      }
   }
}
