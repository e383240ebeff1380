// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DvsPortJoinPortgroupEvent : global::Vmomi.Event.Event {
      public static new global::Vmomi.Event.DvsPortJoinPortgroupEvent NewInstance() {
         return (global::Vmomi.Event.DvsPortJoinPortgroupEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.DvsPortJoinPortgroupEvent));
      }
      protected string mPortKey = "";
      protected string mPortgroupKey = "";
      [global::QuabeVia.FilteredAsAttribute("portKey")]
      public string PortKey {
         get { return this.mPortKey; }
         set { this.mPortKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("portgroupKey")]
      public string PortgroupKey {
         get { return this.mPortgroupKey; }
         set { this.mPortgroupKey = value; }
      }
   }
}
