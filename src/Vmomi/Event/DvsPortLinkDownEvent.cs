// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DvsPortLinkDownEvent : global::Vmomi.Event.Event {
      public static new global::Vmomi.Event.DvsPortLinkDownEvent NewInstance() {
         return (global::Vmomi.Event.DvsPortLinkDownEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.DvsPortLinkDownEvent));
      }
      protected string mPortKey = "";
      [global::QuabeVia.FilteredAsAttribute("portKey")]
      public string PortKey {
         get { return this.mPortKey; }
         set { this.mPortKey = value; }
      }
   }
}
