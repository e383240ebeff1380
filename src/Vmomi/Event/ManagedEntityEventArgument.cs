// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ManagedEntityEventArgument : global::Vmomi.Event.EntityEventArgument {
      public static new global::Vmomi.Event.ManagedEntityEventArgument NewInstance() {
         return (global::Vmomi.Event.ManagedEntityEventArgument)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.ManagedEntityEventArgument));
      }
      protected global::Vmomi.ManagedEntity mEntity;
      [global::QuabeVia.FilteredAsAttribute("entity")]
      public global::Vmomi.ManagedEntity Entity {
         get { return this.mEntity; }
         set { this.mEntity = value; }
      }
   }
}
