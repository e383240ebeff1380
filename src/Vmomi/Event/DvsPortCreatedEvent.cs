// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DvsPortCreatedEvent : global::Vmomi.Event.Event {
      public static new global::Vmomi.Event.DvsPortCreatedEvent NewInstance() {
         return (global::Vmomi.Event.DvsPortCreatedEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.DvsPortCreatedEvent));
      }
      protected global::QuabeVia.StringArray mPortKey;
      [global::QuabeVia.FilteredAsAttribute("portKey")]
      public global::QuabeVia.StringArray PortKey {
         get { return this.mPortKey; }
         set { this.mPortKey = value; }
      }
   }
}
