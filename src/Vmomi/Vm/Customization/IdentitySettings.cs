// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class IdentitySettings : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Customization.IdentitySettings NewInstance() {
         return (global::Vmomi.Vm.Customization.IdentitySettings)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.IdentitySettings));
      }
   }
}
