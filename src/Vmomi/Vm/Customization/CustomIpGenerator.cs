// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CustomIpGenerator : global::Vmomi.Vm.Customization.IpGenerator {
      public static new global::Vmomi.Vm.Customization.CustomIpGenerator NewInstance() {
         return (global::Vmomi.Vm.Customization.CustomIpGenerator)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.CustomIpGenerator));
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
