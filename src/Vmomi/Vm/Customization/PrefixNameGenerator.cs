// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PrefixNameGenerator : global::Vmomi.Vm.Customization.NameGenerator {
      public static new global::Vmomi.Vm.Customization.PrefixNameGenerator NewInstance() {
         return (global::Vmomi.Vm.Customization.PrefixNameGenerator)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.PrefixNameGenerator));
      }
      protected string mBase = "";
      [global::QuabeVia.FilteredAsAttribute("base")]
      public string Base {
         get { return this.mBase; }
         set { this.mBase = value; }
      }
   }
}
