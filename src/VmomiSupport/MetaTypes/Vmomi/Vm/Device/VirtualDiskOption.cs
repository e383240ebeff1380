// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Mirrors the disk's option descriptor. It adds capacity and IO allocation options to what
   /// VirtualDeviceOption provides, and nests one meta-type per backing option kind.
   /// </summary>
   public class VirtualDiskOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption {
      /// <summary>
      /// Set once when the class initializes. The nested classes declare their own MirroredType,
      /// which hides this one inside their bodies.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDiskOption);
      public VirtualDiskOption(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Overrides the base, so code that asks an instance for its type gets the disk option type
      /// rather than VirtualDeviceOption.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskOption PropertyPath {
         // Each read builds a new root with an empty path. Two reads therefore give separate
         // objects, and every chain of member reads starts from its own root.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskOption(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Option.LongOption CapacityInKB {
         // Returns a LongOption meta-type rather than a typed leaf, so the caller can go on into
         // the option's own members, each appended after "capacityInKB" with the resolver between.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.LongOption(this._Provider, this._Path + this._Resolver + "capacityInKB"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.IOAllocationOption IoAllocationOption {
         // Crosses into the storage resource manager namespace. The provider passes down
         // unchanged, so paths built from this child share the disk option's provider.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.IOAllocationOption(this._Provider, this._Path + this._Resolver + "ioAllocationOption"); }
      }
      /// <summary>
      /// Nested inside VirtualDiskOption only for naming. It derives from FileBackingOption, not
      /// from the enclosing class, so CapacityInKB and IoAllocationOption are not members of it.
      /// </summary>
      public class FlatVer1BackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption {
         /// <summary>
         /// Hides the enclosing class's MirroredType. GetMyType and the root below therefore report
         /// the FlatVer1 backing type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDiskOption.FlatVer1BackingOption);
         public FlatVer1BackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskOption.FlatVer1BackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskOption.FlatVer1BackingOption(MirroredType, ""); }
         }
      }
      public class FlatVer1BackingOptionArray : global::VmomiSupport.PropertyContainer {
         /// <summary>
         /// Like every array container here, it passes both arguments straight to PropertyContainer
         /// and adds no members of its own apart from Length.
         /// </summary>
         public FlatVer1BackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // Unlike the element leaves, this path is built without a type argument.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The flat version 2 backing option exposes two groups of members. EagerlyScrub, Split,
      /// ThinProvisioned and WriteThrough return navigable BoolOption meta-types, while Growable
      /// and HotGrowable are plain bool leaves.
      /// </summary>
      public class FlatVer2BackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDiskOption.FlatVer2BackingOption);
         public FlatVer2BackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskOption.FlatVer2BackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskOption.FlatVer2BackingOption(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption EagerlyScrub {
            // A new BoolOption is built on every read, with the path ending in "eagerlyScrub".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption(this._Provider, this._Path + this._Resolver + "eagerlyScrub"); }
         }
         public global::QuabeVia.PropertyPath Growable {
            // Tagged bool, not bool?, so this leaf is declared as non-nullable. The SparseVer2
            // Growable below is declared the same way.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "growable", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath HotGrowable {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hotGrowable", typeof(bool)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption Split {
            // Built the same way as EagerlyScrub, and the same holds for ThinProvisioned and
            // WriteThrough. Only the final name segment differs.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption(this._Provider, this._Path + this._Resolver + "split"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption ThinProvisioned {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption(this._Provider, this._Path + this._Resolver + "thinProvisioned"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption WriteThrough {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption(this._Provider, this._Path + this._Resolver + "writeThrough"); }
         }
      }
      public class FlatVer2BackingOptionArray : global::VmomiSupport.PropertyContainer {
         /// <summary>
         /// Only Length is available, so flat version 2 elements cannot be picked out through this
         /// container.
         /// </summary>
         public FlatVer2BackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Derives from RawDiskVer2BackingOption, the nested class below, rather than from a base in
      /// VirtualDeviceOption. It gets that class's members and overrides its GetMyType again.
      /// </summary>
      public class PartitionedRawDiskVer2BackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskOption.RawDiskVer2BackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDiskOption.PartitionedRawDiskVer2BackingOption);
         public PartitionedRawDiskVer2BackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            // Without this override, an instance would report the raw disk version 2 type from its
            // base class.
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskOption.PartitionedRawDiskVer2BackingOption PropertyPath {
            // The root is typed as the partitioned class, so code written against
            // RawDiskVer2BackingOption can also be given this root.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskOption.PartitionedRawDiskVer2BackingOption(MirroredType, ""); }
         }
      }
      public class PartitionedRawDiskVer2BackingOptionArray : global::VmomiSupport.PropertyContainer {
         public PartitionedRawDiskVer2BackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Derives directly from BackingOption rather than FileBackingOption, unlike the flat and
      /// sparse options, so file backing members are not inherited here.
      /// </summary>
      public class RawDiskMappingVer1BackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDiskOption.RawDiskMappingVer1BackingOption);
         public RawDiskMappingVer1BackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskOption.RawDiskMappingVer1BackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskOption.RawDiskMappingVer1BackingOption(MirroredType, ""); }
         }
      }
      public class RawDiskMappingVer1BackingOptionArray : global::VmomiSupport.PropertyContainer {
         public RawDiskMappingVer1BackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Also derives from BackingOption. It serves as the base of
      /// PartitionedRawDiskVer2BackingOption, so members added here reach that class as well.
      /// </summary>
      public class RawDiskVer2BackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDiskOption.RawDiskVer2BackingOption);
         public RawDiskVer2BackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskOption.RawDiskVer2BackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskOption.RawDiskVer2BackingOption(MirroredType, ""); }
         }
      }
      public class RawDiskVer2BackingOptionArray : global::VmomiSupport.PropertyContainer {
         public RawDiskVer2BackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// A file backing option with no members of its own. Beyond its root and GetMyType, only what
      /// FileBackingOption defines is reachable.
      /// </summary>
      public class SparseVer1BackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDiskOption.SparseVer1BackingOption);
         public SparseVer1BackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskOption.SparseVer1BackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskOption.SparseVer1BackingOption(MirroredType, ""); }
         }
      }
      public class SparseVer1BackingOptionArray : global::VmomiSupport.PropertyContainer {
         public SparseVer1BackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The sparse version 2 option has Growable and HotGrowable leaves that match the flat
      /// version 2 ones, but it has none of the BoolOption members.
      /// </summary>
      public class SparseVer2BackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDiskOption.SparseVer2BackingOption);
         public SparseVer2BackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskOption.SparseVer2BackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskOption.SparseVer2BackingOption(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Growable {
            // Same name segment and bool tag as the flat version 2 leaf. Paths from the two
            // classes differ only in whatever prefix each instance carries.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "growable", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath HotGrowable {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hotGrowable", typeof(bool)); }
         }
      }
      public class SparseVer2BackingOptionArray : global::VmomiSupport.PropertyContainer {
         /// <summary>
         /// Only Length is exposed for sparse version 2 arrays.
         /// </summary>
         public SparseVer2BackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Sits at namespace level beside VirtualDiskOption, not nested in it, and has no indexer.
   /// </summary>
   public class VirtualDiskOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualDiskOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // The path ends in "length" after the resolver, like every other Length getter in these
         // files.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
