// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SysprepText : global::Vmomi.Vm.Customization.IdentitySettings {
      public static new global::Vmomi.Vm.Customization.SysprepText NewInstance() {
         return (global::Vmomi.Vm.Customization.SysprepText)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.SysprepText));
      }
      protected string mValue;
      [global::QuabeVia.FilteredAsAttribute("value")]
      [global::QuabeVia.OptionalAttribute()]
      public string Value {
         get { return this.mValue; }
         set { this.mValue = value; }
      }
   }
}
