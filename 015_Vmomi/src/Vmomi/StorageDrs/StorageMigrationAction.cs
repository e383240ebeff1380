// Generated in the pattern of the 008_Eam and 011_Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.StorageDrs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StorageMigrationAction : global::Vmomi.Cluster.Action {
      public static new global::Vmomi.StorageDrs.StorageMigrationAction NewInstance() {
         return (global::Vmomi.StorageDrs.StorageMigrationAction)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.StorageMigrationAction));
      }
      protected global::Vmomi.VirtualMachine mVm;
      protected global::Vmomi.Vm.RelocateSpec mRelocateSpec;
      protected global::Vmomi.Datastore mSource;
      protected global::Vmomi.Datastore mDestination;
      [global::QuabeVia.FilteredAsAttribute("vm")]
      public global::Vmomi.VirtualMachine Vm {
         get { return this.mVm; }
         set { this.mVm = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("relocateSpec")]
      public global::Vmomi.Vm.RelocateSpec RelocateSpec {
         get { return this.mRelocateSpec; }
         set { this.mRelocateSpec = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("source")]
      public global::Vmomi.Datastore Source {
         get { return this.mSource; }
         set { this.mSource = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("destination")]
      public global::Vmomi.Datastore Destination {
         get { return this.mDestination; }
         set { this.mDestination = value; }
      }
   }
}
