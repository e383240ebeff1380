// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DatacenterEventArgument : global::Vmomi.Event.EntityEventArgument {
      public static new global::Vmomi.Event.DatacenterEventArgument NewInstance() {
         return (global::Vmomi.Event.DatacenterEventArgument)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.DatacenterEventArgument));
      }
      protected global::Vmomi.Datacenter mDatacenter;
      [global::QuabeVia.FilteredAsAttribute("datacenter")]
      public global::Vmomi.Datacenter Datacenter {
         get { return this.mDatacenter; }
         set { this.mDatacenter = value; }
      }
   }
}
