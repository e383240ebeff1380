// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.StorageDrs {
   /// <summary>
   /// Cluster action that moves one VM's storage from the Source datastore to the Destination
   /// datastore through a RelocateSpec. It also carries optional figures for space use and I/O
   /// latency.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StorageMigrationAction : global::Vmomi.Cluster.Action {
      public static new global::Vmomi.StorageDrs.StorageMigrationAction NewInstance() {
         return (global::Vmomi.StorageDrs.StorageMigrationAction)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.StorageMigrationAction));
      }
      /// <summary>
      /// Vm, RelocateSpec, Source and Destination carry no OptionalAttribute, unlike every float
      /// figure below.
      /// </summary>
      protected global::Vmomi.VirtualMachine mVm;
      protected global::Vmomi.Vm.RelocateSpec mRelocateSpec;
      protected global::Vmomi.Datastore mSource;
      protected global::Vmomi.Datastore mDestination;
      /// <summary>
      /// Nullable floats, so null means the figure was not given and stays distinct from a real 0.0
      /// reading.
      /// </summary>
      protected float? mSpaceUtilSrcBefore;
      /// <summary>
      /// Before and After are read as pairs. SpaceUtilSrcAfter - SpaceUtilSrcBefore with 60 and 80
      /// gives -20, but if either is null the result is null under C#'s lifted float? arithmetic,
      /// so check HasValue first.
      /// </summary>
      protected float? mSpaceUtilSrcAfter;
      protected float? mSpaceUtilDstBefore;
      protected float? mSpaceUtilDstAfter;
      /// <summary>
      /// The latency fields cover the source and the destination for the state before the move.
      /// </summary>
      protected float? mIoLatencySrcBefore;
      protected float? mIoLatencyDstBefore;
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
      [global::QuabeVia.FilteredAsAttribute("spaceUtilSrcBefore")]
      [global::QuabeVia.OptionalAttribute()]
      public float? SpaceUtilSrcBefore {
         get { return this.mSpaceUtilSrcBefore; }
         set { this.mSpaceUtilSrcBefore = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("spaceUtilSrcAfter")]
      [global::QuabeVia.OptionalAttribute()]
      public float? SpaceUtilSrcAfter {
         get { return this.mSpaceUtilSrcAfter; }
         set { this.mSpaceUtilSrcAfter = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("spaceUtilDstBefore")]
      [global::QuabeVia.OptionalAttribute()]
      public float? SpaceUtilDstBefore {
         get { return this.mSpaceUtilDstBefore; }
         set { this.mSpaceUtilDstBefore = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("spaceUtilDstAfter")]
      [global::QuabeVia.OptionalAttribute()]
      public float? SpaceUtilDstAfter {
         get { return this.mSpaceUtilDstAfter; }
         set { this.mSpaceUtilDstAfter = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ioLatencySrcBefore")]
      [global::QuabeVia.OptionalAttribute()]
      public float? IoLatencySrcBefore {
         get { return this.mIoLatencySrcBefore; }
         set { this.mIoLatencySrcBefore = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ioLatencyDstBefore")]
      [global::QuabeVia.OptionalAttribute()]
      public float? IoLatencyDstBefore {
         get { return this.mIoLatencyDstBefore; }
         set { this.mIoLatencyDstBefore = value; }
      }
   }
}
