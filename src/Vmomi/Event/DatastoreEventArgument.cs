// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DatastoreEventArgument : global::Vmomi.Event.EntityEventArgument {
      public static new global::Vmomi.Event.DatastoreEventArgument NewInstance() {
         return (global::Vmomi.Event.DatastoreEventArgument)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.DatastoreEventArgument));
      }
      protected global::Vmomi.Datastore mDatastore;
      [global::QuabeVia.FilteredAsAttribute("datastore")]
      public global::Vmomi.Datastore Datastore {
         get { return this.mDatastore; }
         set { this.mDatastore = value; }
      }
   }
}
