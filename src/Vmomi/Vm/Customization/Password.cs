// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Password : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Customization.Password NewInstance() {
         return (global::Vmomi.Vm.Customization.Password)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.Password));
      }
      protected bool mPlainText;
      protected string mValue = "";
      [global::QuabeVia.FilteredAsAttribute("plainText")]
      public bool PlainText {
         get { return this.mPlainText; }
         set { this.mPlainText = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("value")]
      public string Value {
         get { return this.mValue; }
         set { this.mValue = value; }
      }
   }
}
