// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HostEventArgument : global::Vmomi.Event.EntityEventArgument {
      public static new global::Vmomi.Event.HostEventArgument NewInstance() {
         return (global::Vmomi.Event.HostEventArgument)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.HostEventArgument));
      }
      protected global::Vmomi.HostSystem mHost;
      [global::QuabeVia.FilteredAsAttribute("host")]
      public global::Vmomi.HostSystem Host {
         get { return this.mHost; }
         set { this.mHost = value; }
      }
   }
}
