// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ExtendedElementDescription : global::Vmomi.ElementDescription {
      public static new global::Vmomi.ExtendedElementDescription NewInstance() {
         return (global::Vmomi.ExtendedElementDescription)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ExtendedElementDescription));
      }
      protected string mMessageCatalogKeyPrefix = "";
      protected global::Vmomi.KeyAnyValueArray mMessageArg;
      [global::QuabeVia.FilteredAsAttribute("messageCatalogKeyPrefix")]
      public string MessageCatalogKeyPrefix {
         get { return this.mMessageCatalogKeyPrefix; }
         set { this.mMessageCatalogKeyPrefix = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("messageArg")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.KeyAnyValueArray MessageArg {
         get { return this.mMessageArg; }
         set { this.mMessageArg = value; }
      }
   }
}
