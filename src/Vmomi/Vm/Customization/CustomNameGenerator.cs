// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CustomNameGenerator : global::Vmomi.Vm.Customization.NameGenerator {
      public static new global::Vmomi.Vm.Customization.CustomNameGenerator NewInstance() {
         return (global::Vmomi.Vm.Customization.CustomNameGenerator)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.CustomNameGenerator));
      }
      protected string mArgument;
      [global::QuabeVia.FilteredAsAttribute("argument")]
      [global::QuabeVia.OptionalAttribute()]
      public string Argument {
         get { return this.mArgument; }
         set { this.mArgument = value; }
      }
   }
}
