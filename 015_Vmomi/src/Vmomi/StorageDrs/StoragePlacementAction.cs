// Generated in the pattern of the 008_Eam and 011_Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.StorageDrs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StoragePlacementAction : global::Vmomi.Cluster.Action {
      public static new global::Vmomi.StorageDrs.StoragePlacementAction NewInstance() {
         return (global::Vmomi.StorageDrs.StoragePlacementAction)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.StoragePlacementAction));
      }
      protected global::Vmomi.VirtualMachine mVm;
      protected global::Vmomi.Vm.RelocateSpec mRelocateSpec;
      protected global::Vmomi.Datastore mDestination;
      [global::QuabeVia.FilteredAsAttribute("vm")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VirtualMachine Vm {
         get { return this.mVm; }
         set { this.mVm = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("relocateSpec")]
      public global::Vmomi.Vm.RelocateSpec RelocateSpec {
         get { return this.mRelocateSpec; }
         set { this.mRelocateSpec = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("destination")]
      public global::Vmomi.Datastore Destination {
         get { return this.mDestination; }
         set { this.mDestination = value; }
      }
   }
}
