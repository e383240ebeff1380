// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class LinuxOptions : global::Vmomi.Vm.Customization.Options {
      public static new global::Vmomi.Vm.Customization.LinuxOptions NewInstance() {
         return (global::Vmomi.Vm.Customization.LinuxOptions)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.LinuxOptions));
      }
   }
}
