// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmfsDatastoreCreateSpec : global::Vmomi.Host.VmfsDatastoreSpec {
      /// <summary>
      /// NewInstance hands this exact type to DataObject.New and casts the result back, so callers
      /// get a VmfsDatastoreCreateSpec with no cast of their own. The static new hides the
      /// inherited NewInstance of the same name.
      /// </summary>
      public static new global::Vmomi.Host.VmfsDatastoreCreateSpec NewInstance() {
         return (global::Vmomi.Host.VmfsDatastoreCreateSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VmfsDatastoreCreateSpec));
      }
      /// <summary>
      /// All three fields start as null until a caller assigns them. Partition and Vmfs carry no
      /// Optional attribute, so a spec built through NewInstance has to have both set by hand.
      /// </summary>
      protected global::Vmomi.Host.DiskPartitionInfo.Specification mPartition;
      protected global::Vmomi.Host.VmfsVolume.Specification mVmfs;
      /// <summary>
      /// Extent is a list of partitions here, while VmfsVolume.Specification.Extent holds exactly
      /// one.
      /// </summary>
      protected global::Vmomi.Host.ScsiDisk.PartitionArray mExtent;
      [global::QuabeVia.FilteredAsAttribute("partition")]
      public global::Vmomi.Host.DiskPartitionInfo.Specification Partition {
         get { return this.mPartition; }
         set { this.mPartition = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmfs")]
      public global::Vmomi.Host.VmfsVolume.Specification Vmfs {
         get { return this.mVmfs; }
         set { this.mVmfs = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("extent")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.ScsiDisk.PartitionArray Extent {
         get { return this.mExtent; }
         set { this.mExtent = value; }
      }
   }
}
