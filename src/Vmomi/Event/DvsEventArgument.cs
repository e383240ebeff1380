// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DvsEventArgument : global::Vmomi.Event.EntityEventArgument {
      public static new global::Vmomi.Event.DvsEventArgument NewInstance() {
         return (global::Vmomi.Event.DvsEventArgument)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.DvsEventArgument));
      }
      protected global::Vmomi.DistributedVirtualSwitch mDvs;
      [global::QuabeVia.FilteredAsAttribute("dvs")]
      public global::Vmomi.DistributedVirtualSwitch Dvs {
         get { return this.mDvs; }
         set { this.mDvs = value; }
      }
   }
}
