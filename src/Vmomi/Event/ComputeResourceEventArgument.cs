// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ComputeResourceEventArgument : global::Vmomi.Event.EntityEventArgument {
      public static new global::Vmomi.Event.ComputeResourceEventArgument NewInstance() {
         return (global::Vmomi.Event.ComputeResourceEventArgument)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.ComputeResourceEventArgument));
      }
      protected global::Vmomi.ComputeResource mComputeResource;
      [global::QuabeVia.FilteredAsAttribute("computeResource")]
      public global::Vmomi.ComputeResource ComputeResource {
         get { return this.mComputeResource; }
         set { this.mComputeResource = value; }
      }
   }
}
