// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Mirrors the spec for creating a VMFS datastore. It extends the VmfsDatastoreSpec wrapper and
   /// adds paths for the partition layout, the VMFS volume settings and the extents.
   /// </summary>
   public class VmfsDatastoreCreateSpec : global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreSpec {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.VmfsDatastoreCreateSpec);
      public VmfsDatastoreCreateSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreCreateSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreCreateSpec(MirroredType, ""); }
      }
      /// <summary>
      /// Returns DiskPartitionInfo.Specification, the same wrapper the expand and extend specs use
      /// for their partition member.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.Specification Partition {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.Specification(this._Provider, this._Path + this._Resolver + "partition"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsVolume.Specification Vmfs {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsVolume.Specification(this._Provider, this._Path + this._Resolver + "vmfs"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiDisk.PartitionArray Extent {
         // Extent is an array wrapper here, so the path addresses a list of SCSI disk partitions;
         // VmfsDatastoreExpandSpec instead declares one Partition under the same segment.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiDisk.PartitionArray(this._Provider, this._Path + this._Resolver + "extent"); }
      }
   }
   /// <summary>
   /// Array wrapper for create specs; it offers only the length path.
   /// </summary>
   public class VmfsDatastoreCreateSpecArray : global::VmomiSupport.PropertyContainer {
      public VmfsDatastoreCreateSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
