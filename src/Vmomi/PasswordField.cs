// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PasswordField : global::Vmomi.DynamicData {
      public static new global::Vmomi.PasswordField NewInstance() {
         return (global::Vmomi.PasswordField)global::QuabeVia.DataObject.New(typeof(global::Vmomi.PasswordField));
      }
      protected string mValue = "";
      [global::QuabeVia.FilteredAsAttribute("value")]
      public string Value {
         get { return this.mValue; }
         set { this.mValue = value; }
      }
   }
}
