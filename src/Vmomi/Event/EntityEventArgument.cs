// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class EntityEventArgument : global::Vmomi.DynamicData {
      public static new global::Vmomi.Event.EntityEventArgument NewInstance() {
         return (global::Vmomi.Event.EntityEventArgument)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.EntityEventArgument));
      }
      protected string mName = "";
      [global::QuabeVia.FilteredAsAttribute("name")]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
   }
}
