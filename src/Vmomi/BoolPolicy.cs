// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class BoolPolicy : global::Vmomi.InheritablePolicy {
      public static new global::Vmomi.BoolPolicy NewInstance() {
         return (global::Vmomi.BoolPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.BoolPolicy));
      }
      protected bool? mValue;
      [global::QuabeVia.FilteredAsAttribute("value")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Value {
         get { return this.mValue; }
         set { this.mValue = value; }
      }
   }
}
