// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class LastEventFilterSpec : global::Vmomi.DynamicData {
      public static new global::Vmomi.Event.LastEventFilterSpec NewInstance() {
         return (global::Vmomi.Event.LastEventFilterSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.LastEventFilterSpec));
      }
      protected global::Vmomi.ManagedEntityArray mEntity;
      protected global::QuabeVia.StringArray mType;
      [global::QuabeVia.FilteredAsAttribute("entity")]
      public global::Vmomi.ManagedEntityArray Entity {
         get { return this.mEntity; }
         set { this.mEntity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("type")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray Type {
         get { return this.mType; }
         set { this.mType = value; }
      }
   }
}
