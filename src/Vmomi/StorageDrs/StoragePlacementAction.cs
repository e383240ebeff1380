// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.StorageDrs {
   /// <summary>
   /// Cluster action placing a VM's storage on a single Destination datastore via a RelocateSpec.
   /// It has one datastore, where StorageMigrationAction has a source and a destination.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StoragePlacementAction : global::Vmomi.Cluster.Action {
      public static new global::Vmomi.StorageDrs.StoragePlacementAction NewInstance() {
         return (global::Vmomi.StorageDrs.StoragePlacementAction)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.StoragePlacementAction));
      }
      /// <summary>
      /// Optional here, although the Vm member of StorageMigrationAction has no OptionalAttribute.
      /// An action of this type may therefore hold a null Vm, and readers should check for it
      /// before use.
      /// </summary>
      protected global::Vmomi.VirtualMachine mVm;
      protected global::Vmomi.Vm.RelocateSpec mRelocateSpec;
      protected global::Vmomi.Datastore mDestination;
      /// <summary>
      /// Before and after space figures for the destination alone. A null in either leaves
      /// SpaceUtilAfter - SpaceUtilBefore null as well, e.g. null and 55 give null, not 55.
      /// </summary>
      protected float? mSpaceUtilBefore;
      protected float? mSpaceUtilAfter;
      /// <summary>
      /// The latency figure is given for the state before placement and may be null.
      /// </summary>
      protected float? mIoLatencyBefore;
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
      [global::QuabeVia.FilteredAsAttribute("spaceUtilBefore")]
      [global::QuabeVia.OptionalAttribute()]
      public float? SpaceUtilBefore {
         get { return this.mSpaceUtilBefore; }
         set { this.mSpaceUtilBefore = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("spaceUtilAfter")]
      [global::QuabeVia.OptionalAttribute()]
      public float? SpaceUtilAfter {
         get { return this.mSpaceUtilAfter; }
         set { this.mSpaceUtilAfter = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ioLatencyBefore")]
      [global::QuabeVia.OptionalAttribute()]
      public float? IoLatencyBefore {
         get { return this.mIoLatencyBefore; }
         set { this.mIoLatencyBefore = value; }
      }
   }
}
