// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DvsPortBlockedEvent : global::Vmomi.Event.Event {
      public static new global::Vmomi.Event.DvsPortBlockedEvent NewInstance() {
         return (global::Vmomi.Event.DvsPortBlockedEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.DvsPortBlockedEvent));
      }
      protected string mPortKey = "";
      protected string mStatusDetail;
      [global::QuabeVia.FilteredAsAttribute("portKey")]
      public string PortKey {
         get { return this.mPortKey; }
         set { this.mPortKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("statusDetail")]
      [global::QuabeVia.OptionalAttribute()]
      public string StatusDetail {
         get { return this.mStatusDetail; }
         set { this.mStatusDetail = value; }
      }
   }
}
