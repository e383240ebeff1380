// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NameGenerator : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Customization.NameGenerator NewInstance() {
         return (global::Vmomi.Vm.Customization.NameGenerator)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.NameGenerator));
      }
   }
}
