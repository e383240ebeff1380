// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class LongPolicy : global::Vmomi.InheritablePolicy {
      public static new global::Vmomi.LongPolicy NewInstance() {
         return (global::Vmomi.LongPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.LongPolicy));
      }
      protected long? mValue;
      [global::QuabeVia.FilteredAsAttribute("value")]
      [global::QuabeVia.OptionalAttribute()]
      public long? Value {
         get { return this.mValue; }
         set { this.mValue = value; }
      }
   }
}
