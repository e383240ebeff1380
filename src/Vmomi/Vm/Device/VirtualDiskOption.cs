// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualDiskOption : global::Vmomi.Vm.Device.VirtualDeviceOption {
      /// <summary>
      /// Declared with new, so calling it through this class hides the base class's static
      /// NewInstance and returns this type. The cast throws InvalidCastException if DataObject.New
      /// hands back an object of any other type.
      /// </summary>
      public static new global::Vmomi.Vm.Device.VirtualDiskOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualDiskOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDiskOption));
      }
      /// <summary>
      /// Protected backing fields for the properties below. As reference fields they stay null
      /// until assigned, and as fields of a [Serializable] class they are what runtime
      /// serialization stores.
      /// </summary>
      protected global::Vmomi.Option.LongOption mCapacityInKB;
      protected global::Vmomi.StorageResourceManager.IOAllocationOption mIoAllocationOption;
      /// <summary>
      /// The setter stores the LongOption reference as given, with no null check and no copy. A
      /// caller that later mutates that object changes what this instance holds.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("capacityInKB")]
      public global::Vmomi.Option.LongOption CapacityInKB {
         get { return this.mCapacityInKB; }
         set { this.mCapacityInKB = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ioAllocationOption")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.StorageResourceManager.IOAllocationOption IoAllocationOption {
         get { return this.mIoAllocationOption; }
         set { this.mIoAllocationOption = value; }
      }
      /// <summary>
      /// Members are numbered from zero in declaration order: virtualMode is 0 and physicalMode is
      /// 1. Inserting or reordering members changes the integer behind any stored or cast value.
      /// </summary>
      public enum CompatibilityMode {
         virtualMode,
         physicalMode,
      }
      /// <summary>
      /// Members are numbered 0 to 5, from persistent to append. ToString gives the member name
      /// verbatim, so independent_persistent yields that text with its underscore, not with a
      /// hyphen.
      /// </summary>
      public enum DiskMode {
         persistent,
         nonpersistent,
         undoable,
         independent_persistent,
         independent_nonpersistent,
         append,
      }
      /// <summary>
      /// Adds no members of its own. It exists only as a distinct subtype of FileBackingOption, so
      /// type checks can tell this backing apart from the other file-backed options.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FlatVer1BackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption {
         public static new global::Vmomi.Vm.Device.VirtualDiskOption.FlatVer1BackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDiskOption.FlatVer1BackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDiskOption.FlatVer1BackingOption));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FlatVer2BackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption {
         public static new global::Vmomi.Vm.Device.VirtualDiskOption.FlatVer2BackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDiskOption.FlatVer2BackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDiskOption.FlatVer2BackingOption));
         }
         /// <summary>
         /// EagerlyScrub, Split, ThinProvisioned and WriteThrough are reference fields that stay
         /// null until set. Growable and HotGrowable are plain bools that read false when never
         /// set, so for those two an unset value cannot be told apart from an explicit false.
         /// </summary>
         protected global::Vmomi.Option.BoolOption mEagerlyScrub;
         protected bool mGrowable;
         protected bool mHotGrowable;
         protected global::Vmomi.Option.BoolOption mSplit;
         protected global::Vmomi.Option.BoolOption mThinProvisioned;
         protected global::Vmomi.Option.BoolOption mWriteThrough;
         [global::QuabeVia.FilteredAsAttribute("eagerlyScrub")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Option.BoolOption EagerlyScrub {
            get { return this.mEagerlyScrub; }
            set { this.mEagerlyScrub = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("growable")]
         public bool Growable {
            get { return this.mGrowable; }
            set { this.mGrowable = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("hotGrowable")]
         public bool HotGrowable {
            get { return this.mHotGrowable; }
            set { this.mHotGrowable = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("split")]
         public global::Vmomi.Option.BoolOption Split {
            get { return this.mSplit; }
            set { this.mSplit = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("thinProvisioned")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Option.BoolOption ThinProvisioned {
            get { return this.mThinProvisioned; }
            set { this.mThinProvisioned = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("writeThrough")]
         public global::Vmomi.Option.BoolOption WriteThrough {
            get { return this.mWriteThrough; }
            set { this.mWriteThrough = value; }
         }
      }
      /// <summary>
      /// Derives from the sibling RawDiskVer2BackingOption rather than directly from BackingOption.
      /// A check such as "is RawDiskVer2BackingOption" therefore also matches instances of this
      /// class.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PartitionedRawDiskVer2BackingOption : global::Vmomi.Vm.Device.VirtualDiskOption.RawDiskVer2BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualDiskOption.PartitionedRawDiskVer2BackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDiskOption.PartitionedRawDiskVer2BackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDiskOption.PartitionedRawDiskVer2BackingOption));
         }
      }
      /// <summary>
      /// Derives from the general BackingOption rather than from FileBackingOption, unlike the Flat
      /// and Sparse options. A type check for FileBackingOption never matches it.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RawDiskMappingVer1BackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualDiskOption.RawDiskMappingVer1BackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDiskOption.RawDiskMappingVer1BackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDiskOption.RawDiskMappingVer1BackingOption));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RawDiskVer2BackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualDiskOption.RawDiskVer2BackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDiskOption.RawDiskVer2BackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDiskOption.RawDiskVer2BackingOption));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class SparseVer1BackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption {
         public static new global::Vmomi.Vm.Device.VirtualDiskOption.SparseVer1BackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDiskOption.SparseVer1BackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDiskOption.SparseVer1BackingOption));
         }
      }
      /// <summary>
      /// Declares its own Growable and HotGrowable rather than sharing them with
      /// FlatVer2BackingOption through a common base. Code that reads these flags must handle each
      /// of the two classes separately.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class SparseVer2BackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption {
         public static new global::Vmomi.Vm.Device.VirtualDiskOption.SparseVer2BackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDiskOption.SparseVer2BackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDiskOption.SparseVer2BackingOption));
         }
         protected bool mGrowable;
         protected bool mHotGrowable;
         [global::QuabeVia.FilteredAsAttribute("growable")]
         public bool Growable {
            get { return this.mGrowable; }
            set { this.mGrowable = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("hotGrowable")]
         public bool HotGrowable {
            get { return this.mHotGrowable; }
            set { this.mHotGrowable = value; }
         }
      }
   }
}
