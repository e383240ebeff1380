// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StringPolicy : global::Vmomi.InheritablePolicy {
      public static new global::Vmomi.StringPolicy NewInstance() {
         return (global::Vmomi.StringPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StringPolicy));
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
