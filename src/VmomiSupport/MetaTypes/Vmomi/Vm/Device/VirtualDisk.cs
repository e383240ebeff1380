// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Disk device node. It inherits Key, Backing, Connectable and every other VirtualDevice member,
   /// and adds capacity, shares and storage I/O allocation. The nested classes are the disk backing
   /// kinds; each derives from a VirtualDevice backing node and picks up that node's leaves.
   /// </summary>
   public class VirtualDisk : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice {
      /// <summary>
      /// The server disk type. Because GetMyType returns it, a disk node reports this type even
      /// while building inherited device paths.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDisk);
      public VirtualDisk(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk PropertyPath {
         // For example, VirtualDisk.PropertyPath.Key uses the Key getter inherited from
         // VirtualDevice. It builds "" + R + "key" on a root whose type argument is the disk type,
         // where R is that root's _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath CapacityInKB {
         // The leaf is typed long rather than int, unlike the int leaves on VirtualDevice.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "capacityInKB", typeof(long)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.SharesInfo Shares {
         // Returns a SharesInfo node, so the path continues into that type's members below
         // "shares".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.SharesInfo(this._Provider, this._Path + this._Resolver + "shares"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.IOAllocationInfo StorageIOAllocation {
         // Returns a StorageResourceManager.IOAllocationInfo node rather than a leaf.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.IOAllocationInfo(this._Provider, this._Path + this._Resolver + "storageIOAllocation"); }
      }
      /// <summary>
      /// Adds no member. Its reachable leaves are Datastore and FileName, inherited from
      /// FileBackingInfo.
      /// </summary>
      public class FlatVer1BackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDisk.FlatVer1BackingInfo);
         public FlatVer1BackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.FlatVer1BackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.FlatVer1BackingInfo(MirroredType, ""); }
         }
      }
      public class FlatVer1BackingInfoArray : global::VmomiSupport.PropertyContainer {
         public FlatVer1BackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Adds mode and provisioning leaves on top of the inherited Datastore and FileName. Its flag
      /// leaves are typed bool?, whereas ConnectInfo's flags are plain bool.
      /// </summary>
      public class FlatVer2BackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo);
         public FlatVer2BackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath DiskMode {
            // A string leaf. RawDiskMappingVer1BackingInfo and SparseVer2BackingInfo declare the
            // same "diskMode" segment and type separately, since none of them inherits it from
            // another.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "diskMode", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath EagerlyScrub {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "eagerlyScrub", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath Split {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "split", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath ThinProvisioned {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "thinProvisioned", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath WriteThrough {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "writeThrough", typeof(bool?)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo Parent {
            // Returns another node of this same class, so Parent can repeat. From the root,
            // Parent.Parent.FileName gives "" + R + "parent" + R + "parent" + R + "fileName". Each
            // step creates a new node, and this code sets no limit on the depth.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo(this._Provider, this._Path + this._Resolver + "parent"); }
         }
      }
      /// <summary>
      /// An array of this backing kind with only the untyped Length leaf.
      /// </summary>
      public class FlatVer2BackingInfoArray : global::VmomiSupport.PropertyContainer {
         public FlatVer2BackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Derives from RawDiskVer2BackingInfo, which derives from DeviceBackingInfo, and adds no
      /// member. Its only reachable leaf is the inherited DeviceName. C# allows it to be declared
      /// above its base class in the file.
      /// </summary>
      public class PartitionedRawDiskVer2BackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.RawDiskVer2BackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDisk.PartitionedRawDiskVer2BackingInfo);
         public PartitionedRawDiskVer2BackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.PartitionedRawDiskVer2BackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.PartitionedRawDiskVer2BackingInfo(MirroredType, ""); }
         }
      }
      public class PartitionedRawDiskVer2BackingInfoArray : global::VmomiSupport.PropertyContainer {
         public PartitionedRawDiskVer2BackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// A file backing that also declares DeviceName itself, because its base FileBackingInfo has
      /// none. With Datastore and FileName inherited, it reaches both file and device leaves.
      /// </summary>
      public class RawDiskMappingVer1BackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo);
         public RawDiskMappingVer1BackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath CompatibilityMode {
            // A string leaf. All leaves declared on this class are typed string.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "compatibilityMode", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath DeviceName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "deviceName", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath DiskMode {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "diskMode", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath LunUuid {
            // A string leaf under the "lunUuid" segment, built like the other leaves of this
            // class.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "lunUuid", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo Parent {
            // As with FlatVer2BackingInfo, Parent returns this same class, so the chain can
            // repeat. Each step adds R + "parent" to the path.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo(this._Provider, this._Path + this._Resolver + "parent"); }
         }
      }
      public class RawDiskMappingVer1BackingInfoArray : global::VmomiSupport.PropertyContainer {
         public RawDiskMappingVer1BackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Derives from DeviceBackingInfo rather than FileBackingInfo, so it reaches DeviceName but
      /// has no Datastore or FileName leaf. PartitionedRawDiskVer2BackingInfo builds on it.
      /// </summary>
      public class RawDiskVer2BackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDisk.RawDiskVer2BackingInfo);
         public RawDiskVer2BackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.RawDiskVer2BackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.RawDiskVer2BackingInfo(MirroredType, ""); }
         }
      }
      public class RawDiskVer2BackingInfoArray : global::VmomiSupport.PropertyContainer {
         public RawDiskVer2BackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Adds no member; only the inherited Datastore and FileName leaves are reachable.
      /// </summary>
      public class SparseVer1BackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDisk.SparseVer1BackingInfo);
         public SparseVer1BackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.SparseVer1BackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.SparseVer1BackingInfo(MirroredType, ""); }
         }
      }
      public class SparseVer1BackingInfoArray : global::VmomiSupport.PropertyContainer {
         public SparseVer1BackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Declares DiskMode, Split and WriteThrough with the same segments and types as
      /// FlatVer2BackingInfo, but has no EagerlyScrub or ThinProvisioned leaf.
      /// </summary>
      public class SparseVer2BackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo);
         public SparseVer2BackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath DiskMode {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "diskMode", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Split {
            // Typed bool?, matching the Split leaf on FlatVer2BackingInfo.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "split", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath WriteThrough {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "writeThrough", typeof(bool?)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo Parent {
            // Returns this same class, so Parent can be chained to any depth. For example,
            // Parent.DiskMode from the root gives "" + R + "parent" + R + "diskMode".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo(this._Provider, this._Path + this._Resolver + "parent"); }
         }
      }
      public class SparseVer2BackingInfoArray : global::VmomiSupport.PropertyContainer {
         public SparseVer2BackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array node for disks, which, like VirtualDeviceArray, can address a single element.
   /// </summary>
   public class VirtualDiskArray : global::VmomiSupport.PropertyContainer {
      public VirtualDiskArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk this[global::Vmomi.Vm.Device.VirtualDisk key] {
         // Both the element node and the key are typed as the disk. The path is this path followed
         // by QK of the disk's Key, with no _Resolver text between them. Because VirtualDisk
         // derives from VirtualDevice, Key here is the device key.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDisk(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Built without a type argument, like every Length leaf in these files.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
