// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmfsVolume : global::Vmomi.Host.FileSystemVolume {
      /// <summary>
      /// NewInstance passes VmfsVolume to DataObject.New and casts the result; the new modifier
      /// makes this static hide the one inherited from FileSystemVolume.
      /// </summary>
      public static new global::Vmomi.Host.VmfsVolume NewInstance() {
         return (global::Vmomi.Host.VmfsVolume)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VmfsVolume));
      }
      /// <summary>
      /// BlockSizeMb and MajorVersion are plain ints, so an object that was never filled in reports
      /// 0 for both instead of signalling absence. Compare the int? BlockSizeMb in Specification.
      /// </summary>
      protected int mBlockSizeMb;
      protected int mMajorVersion;
      /// <summary>
      /// Version and Uuid start as empty strings. A fresh object never returns null for them unless
      /// a caller assigns null.
      /// </summary>
      protected string mVersion = "";
      protected string mUuid = "";
      /// <summary>
      /// This extent is a list covering every partition of the volume, while Specification.Extent
      /// below holds a single partition.
      /// </summary>
      protected global::Vmomi.Host.ScsiDisk.PartitionArray mExtent;
      /// <summary>
      /// Ssd and ForceMountedInfo are the only Optional members of VmfsVolume, and null is how each
      /// shows it was not set.
      /// </summary>
      protected bool? mSsd;
      protected global::Vmomi.Host.ForceMountedInfo mForceMountedInfo;
      [global::QuabeVia.FilteredAsAttribute("blockSizeMb")]
      public int BlockSizeMb {
         get { return this.mBlockSizeMb; }
         set { this.mBlockSizeMb = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("majorVersion")]
      public int MajorVersion {
         get { return this.mMajorVersion; }
         set { this.mMajorVersion = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("version")]
      public string Version {
         get { return this.mVersion; }
         set { this.mVersion = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("uuid")]
      public string Uuid {
         get { return this.mUuid; }
         set { this.mUuid = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("extent")]
      public global::Vmomi.Host.ScsiDisk.PartitionArray Extent {
         get { return this.mExtent; }
         set { this.mExtent = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ssd")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Ssd {
         get { return this.mSsd; }
         set { this.mSsd = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("forceMountedInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.ForceMountedInfo ForceMountedInfo {
         get { return this.mForceMountedInfo; }
         set { this.mForceMountedInfo = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Specification : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.VmfsVolume.Specification NewInstance() {
            return (global::Vmomi.Host.VmfsVolume.Specification)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VmfsVolume.Specification));
         }
         protected int mMajorVersion;
         /// <summary>
         /// VolumeName defaults to "" rather than null, so a spec whose name was never set still
         /// holds a non-null, empty string.
         /// </summary>
         protected string mVolumeName = "";
         /// <summary>
         /// This is nullable so that an omitted block size stays distinct from zero. Setting
         /// BlockSizeMb = 0 stores an explicit 0, while leaving it alone keeps null.
         /// </summary>
         protected int? mBlockSizeMb;
         /// <summary>
         /// Extent is a single Partition here, unlike the PartitionArray on VmfsVolume itself.
         /// </summary>
         protected global::Vmomi.Host.ScsiDisk.Partition mExtent;
         [global::QuabeVia.FilteredAsAttribute("majorVersion")]
         public int MajorVersion {
            get { return this.mMajorVersion; }
            set { this.mMajorVersion = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("volumeName")]
         public string VolumeName {
            get { return this.mVolumeName; }
            set { this.mVolumeName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("blockSizeMb")]
         [global::QuabeVia.OptionalAttribute()]
         public int? BlockSizeMb {
            get { return this.mBlockSizeMb; }
            set { this.mBlockSizeMb = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("extent")]
         public global::Vmomi.Host.ScsiDisk.Partition Extent {
            get { return this.mExtent; }
            set { this.mExtent = value; }
         }
      }
   }
}
