// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualDisk : global::Vmomi.Vm.Device.VirtualDevice {
      /// <summary>
      /// Returns the VirtualDisk made by DataObject.New for this exact type; the cast throws
      /// InvalidCastException if the factory yields another type.
      /// </summary>
      public static new global::Vmomi.Vm.Device.VirtualDisk NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualDisk)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDisk));
      }
      /// <summary>
      /// A long, not an int, so sizes beyond 2,147,483,647 KB (about 2 TiB) fit; a 10 GiB disk is
      /// 10 × 1024 × 1024 = 10,485,760 KB. It is not nullable, so it reads 0 until set.
      /// </summary>
      protected long mCapacityInKB;
      /// <summary>
      /// Shares and StorageIOAllocation are optional and stay null until assigned.
      /// </summary>
      protected global::Vmomi.SharesInfo mShares;
      protected global::Vmomi.StorageResourceManager.IOAllocationInfo mStorageIOAllocation;
      [global::QuabeVia.FilteredAsAttribute("capacityInKB")]
      public long CapacityInKB {
         get { return this.mCapacityInKB; }
         set { this.mCapacityInKB = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("shares")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.SharesInfo Shares {
         get { return this.mShares; }
         set { this.mShares = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("storageIOAllocation")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.StorageResourceManager.IOAllocationInfo StorageIOAllocation {
         get { return this.mStorageIOAllocation; }
         set { this.mStorageIOAllocation = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FlatVer1BackingInfo : global::Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualDisk.FlatVer1BackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDisk.FlatVer1BackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDisk.FlatVer1BackingInfo));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FlatVer2BackingInfo : global::Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         /// <summary>
         /// Derives from FileBackingInfo alongside FlatVer1BackingInfo, not from it, so a type test
         /// for FlatVer1BackingInfo never matches a FlatVer2 backing.
         /// </summary>
         public static new global::Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo));
         }
         /// <summary>
         /// DiskMode starts as an empty string and is required. The four flags below are nullable
         /// bools where null means unset, distinct from false.
         /// </summary>
         protected string mDiskMode = "";
         protected bool? mEagerlyScrub;
         protected bool? mSplit;
         protected bool? mThinProvisioned;
         protected bool? mWriteThrough;
         /// <summary>
         /// Self-typed link: each backing can point to a parent of the same class, forming a chain
         /// that ends at a null Parent, so code walking it stops on null.
         /// </summary>
         protected global::Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo mParent;
         [global::QuabeVia.FilteredAsAttribute("diskMode")]
         public string DiskMode {
            get { return this.mDiskMode; }
            set { this.mDiskMode = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("eagerlyScrub")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? EagerlyScrub {
            get { return this.mEagerlyScrub; }
            set { this.mEagerlyScrub = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("split")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? Split {
            get { return this.mSplit; }
            set { this.mSplit = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("thinProvisioned")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? ThinProvisioned {
            get { return this.mThinProvisioned; }
            set { this.mThinProvisioned = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("writeThrough")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? WriteThrough {
            get { return this.mWriteThrough; }
            set { this.mWriteThrough = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("parent")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo Parent {
            get { return this.mParent; }
            set { this.mParent = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PartitionedRawDiskVer2BackingInfo : global::Vmomi.Vm.Device.VirtualDisk.RawDiskVer2BackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualDisk.PartitionedRawDiskVer2BackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDisk.PartitionedRawDiskVer2BackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDisk.PartitionedRawDiskVer2BackingInfo));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RawDiskMappingVer1BackingInfo : global::Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo));
         }
         /// <summary>
         /// Unlike the DiskMode of the flat and sparse backings, these strings have no initializer,
         /// so they start null, and every one is marked Optional.
         /// </summary>
         protected string mCompatibilityMode;
         /// <summary>
         /// This DeviceName is declared here and is unrelated to DeviceBackingInfo.DeviceName, so
         /// code reading device names from backings needs a separate case for this class.
         /// </summary>
         protected string mDeviceName;
         protected string mDiskMode;
         protected string mLunUuid;
         /// <summary>
         /// Parent is typed as this same class, so a chain of raw disk mapping backings cannot
         /// include a flat or sparse backing; null ends the chain.
         /// </summary>
         protected global::Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo mParent;
         [global::QuabeVia.FilteredAsAttribute("compatibilityMode")]
         [global::QuabeVia.OptionalAttribute()]
         public string CompatibilityMode {
            get { return this.mCompatibilityMode; }
            set { this.mCompatibilityMode = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("deviceName")]
         [global::QuabeVia.OptionalAttribute()]
         public string DeviceName {
            get { return this.mDeviceName; }
            set { this.mDeviceName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("diskMode")]
         [global::QuabeVia.OptionalAttribute()]
         public string DiskMode {
            get { return this.mDiskMode; }
            set { this.mDiskMode = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("lunUuid")]
         [global::QuabeVia.OptionalAttribute()]
         public string LunUuid {
            get { return this.mLunUuid; }
            set { this.mLunUuid = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("parent")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo Parent {
            get { return this.mParent; }
            set { this.mParent = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RawDiskVer2BackingInfo : global::Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualDisk.RawDiskVer2BackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDisk.RawDiskVer2BackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDisk.RawDiskVer2BackingInfo));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class SparseVer1BackingInfo : global::Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualDisk.SparseVer1BackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDisk.SparseVer1BackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDisk.SparseVer1BackingInfo));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class SparseVer2BackingInfo : global::Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo));
         }
         /// <summary>
         /// Same shape as FlatVer2BackingInfo without ThinProvisioned and EagerlyScrub: DiskMode
         /// starts empty and is required, while Split and WriteThrough are null until set.
         /// </summary>
         protected string mDiskMode = "";
         protected bool? mSplit;
         protected bool? mWriteThrough;
         /// <summary>
         /// Points only to another SparseVer2BackingInfo; a null Parent marks the end of the chain.
         /// </summary>
         protected global::Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo mParent;
         [global::QuabeVia.FilteredAsAttribute("diskMode")]
         public string DiskMode {
            get { return this.mDiskMode; }
            set { this.mDiskMode = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("split")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? Split {
            get { return this.mSplit; }
            set { this.mSplit = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("writeThrough")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? WriteThrough {
            get { return this.mWriteThrough; }
            set { this.mWriteThrough = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("parent")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo Parent {
            get { return this.mParent; }
            set { this.mParent = value; }
         }
      }
   }
   [System.Serializable]
   public class VirtualDiskArray : global::QuabeVia.ArrayObject {
      public VirtualDiskArray() {
      }
      public VirtualDiskArray(int capacity) : base(capacity) {
      }
      public VirtualDiskArray(global::Vmomi.Vm.Device.VirtualDisk[] c) : base(c) {
      }
      public static implicit operator VirtualDiskArray(global::Vmomi.Vm.Device.VirtualDisk[] rhs) {
         return new VirtualDiskArray(rhs);
      }
      public new global::Vmomi.Vm.Device.VirtualDisk this[int index] {
         get { return (global::Vmomi.Vm.Device.VirtualDisk)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.Device.VirtualDisk item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.Device.VirtualDisk val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.Device.VirtualDisk item) {
         Remove((object)item);
      }
   }
}
