// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DvsPortDeletedEvent : global::Vmomi.Event.Event {
      public static new global::Vmomi.Event.DvsPortDeletedEvent NewInstance() {
         return (global::Vmomi.Event.DvsPortDeletedEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.DvsPortDeletedEvent));
      }
      protected global::QuabeVia.StringArray mPortKey;
      [global::QuabeVia.FilteredAsAttribute("portKey")]
      public global::QuabeVia.StringArray PortKey {
         get { return this.mPortKey; }
         set { this.mPortKey = value; }
      }
   }
}
