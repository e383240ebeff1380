// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FixedName : global::Vmomi.Vm.Customization.NameGenerator {
      public static new global::Vmomi.Vm.Customization.FixedName NewInstance() {
         return (global::Vmomi.Vm.Customization.FixedName)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.FixedName));
      }
      protected string mName;
      [global::QuabeVia.FilteredAsAttribute("name")]
      [global::QuabeVia.OptionalAttribute()]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
   }
}
