// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class OutOfSyncDvsHost : global::Vmomi.Event.Event {
      public static new global::Vmomi.Event.OutOfSyncDvsHost NewInstance() {
         return (global::Vmomi.Event.OutOfSyncDvsHost)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.OutOfSyncDvsHost));
      }
      protected global::Vmomi.Event.DvsOutOfSyncHostArgumentArray mHostOutOfSync;
      [global::QuabeVia.FilteredAsAttribute("hostOutOfSync")]
      public global::Vmomi.Event.DvsOutOfSyncHostArgumentArray HostOutOfSync {
         get { return this.mHostOutOfSync; }
         set { this.mHostOutOfSync = value; }
      }
   }
}
