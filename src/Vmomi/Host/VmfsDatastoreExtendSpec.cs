// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmfsDatastoreExtendSpec : global::Vmomi.Host.VmfsDatastoreSpec {
      public static new global::Vmomi.Host.VmfsDatastoreExtendSpec NewInstance() {
         return (global::Vmomi.Host.VmfsDatastoreExtendSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VmfsDatastoreExtendSpec));
      }
      protected global::Vmomi.Host.DiskPartitionInfo.Specification mPartition;
      protected global::Vmomi.Host.ScsiDisk.PartitionArray mExtent;
      [global::QuabeVia.FilteredAsAttribute("partition")]
      public global::Vmomi.Host.DiskPartitionInfo.Specification Partition {
         get { return this.mPartition; }
         set { this.mPartition = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("extent")]
      public global::Vmomi.Host.ScsiDisk.PartitionArray Extent {
         get { return this.mExtent; }
         set { this.mExtent = value; }
      }
   }
}
