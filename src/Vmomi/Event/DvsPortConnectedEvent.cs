// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DvsPortConnectedEvent : global::Vmomi.Event.Event {
      public static new global::Vmomi.Event.DvsPortConnectedEvent NewInstance() {
         return (global::Vmomi.Event.DvsPortConnectedEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.DvsPortConnectedEvent));
      }
      protected string mPortKey = "";
      protected global::Vmomi.Dvs.PortConnectee mConnectee;
      [global::QuabeVia.FilteredAsAttribute("portKey")]
      public string PortKey {
         get { return this.mPortKey; }
         set { this.mPortKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("connectee")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Dvs.PortConnectee Connectee {
         get { return this.mConnectee; }
         set { this.mConnectee = value; }
      }
   }
}
