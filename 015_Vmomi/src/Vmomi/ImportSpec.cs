// Generated in the pattern of the 008_Eam and 011_Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ImportSpec : global::Vmomi.DynamicData {
      public static new global::Vmomi.ImportSpec NewInstance() {
         return (global::Vmomi.ImportSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ImportSpec));
      }
      protected global::Vmomi.OvfConsumer.OstNode mInstantiationOst;
      [global::QuabeVia.FilteredAsAttribute("instantiationOst")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.OvfConsumer.OstNode InstantiationOst {
         get { return this.mInstantiationOst; }
         set { this.mInstantiationOst = value; }
      }
   }
}
