// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Builds path mirrors for Vmomi.Host.DiskPartitionInfo and its nested Specification,
   /// BlockRange, Layout, Partition and PartitionBlockRange types. From the root, spec leads to a
   /// Specification whose partition member is a PartitionArray, while layout leads to a Layout
   /// whose partition member is a BlockRangeArray. Both use the wire name partition for different
   /// element types. Block ranges use DiskDimensions.Lba for their start and end, and Layout uses
   /// the same Lba for its total. PartitionBlockRange inherits every BlockRange member and changes
   /// only the mirrored type.
   /// </summary>
   public class DiskPartitionInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.DiskPartitionInfo);
      public DiskPartitionInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath DeviceName {
         // A string leaf. From the root its path is "" + R + "deviceName", where R is _Resolver.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "deviceName", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.Specification Spec {
         // Leads into the nested Specification under the wire name spec.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.Specification(this._Provider, this._Path + this._Resolver + "spec"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.Layout Layout_ {
         // Named Layout_ because a member may not share its name with the nested Layout type. The
         // wire segment is still "layout".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.Layout(this._Provider, this._Path + this._Resolver + "layout"); }
      }
      public class Specification : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Hides the outer MirroredType. Every nested type below repeats this, so each GetMyType
         /// matches its own server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DiskPartitionInfo.Specification);
         public Specification(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.Specification PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.Specification(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath PartitionFormat {
            // A string leaf. From the root through Spec its path is "" + R + "spec" + R +
            // "partitionFormat".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "partitionFormat", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.PartitionArray Partition {
            // Returns PartitionArray, which has only Length, so this branch can continue only to
            // that Length path.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.PartitionArray(this._Provider, this._Path + this._Resolver + "partition"); }
         }
      }
      public class SpecificationArray : global::VmomiSupport.PropertyContainer {
         public SpecificationArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // Length only, with no indexer.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class BlockRange : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DiskPartitionInfo.BlockRange);
         public BlockRange(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.BlockRange PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.BlockRange(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Partition {
            // Tagged nullable int here, unlike the non-nullable int of Partition.Partition_. The
            // two leaves carry different value types although they share the wire name partition.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "partition", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath Type {
            // Inside BlockRange and its subclasses the simple name Type binds to this property.
            // That is why code here must write System.Type in full, as the MirroredType field
            // does.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.DiskDimensions.Lba Start {
            // Start and End both return the Lba mirror. From BlockRange.PropertyPath, Start.Block
            // reads "" + R + "start" + R + "block".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskDimensions.Lba(this._Provider, this._Path + this._Resolver + "start"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.DiskDimensions.Lba End {
            // Built the same way as Start under the wire name end, and it keeps this object's
            // _Provider.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskDimensions.Lba(this._Provider, this._Path + this._Resolver + "end"); }
         }
      }
      public class BlockRangeArray : global::VmomiSupport.PropertyContainer {
         public BlockRangeArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // Length only. No single block range can be addressed through it.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class Layout : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DiskPartitionInfo.Layout);
         public Layout(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.Layout PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.Layout(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.DiskDimensions.Lba Total {
            // Reuses the Lba mirror, so its leaves are Total.BlockSize and Total.Block.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskDimensions.Lba(this._Provider, this._Path + this._Resolver + "total"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.BlockRangeArray Partition {
            // Shares the wire name partition with Specification.Partition but returns
            // BlockRangeArray. That array has only Length, so no path reaches a single range from
            // here.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.BlockRangeArray(this._Provider, this._Path + this._Resolver + "partition"); }
         }
      }
      public class LayoutArray : global::VmomiSupport.PropertyContainer {
         public LayoutArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // Length only, with no indexer.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class Partition : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// One partition entry. Its MirroredType hides the outer field, so GetMyType reports the
         /// Partition server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DiskPartitionInfo.Partition);
         public Partition(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.Partition PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.Partition(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Partition_ {
            // Named Partition_ because a member may not share its enclosing type's name. The wire
            // segment is still "partition", and the tag is non-nullable int.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "partition", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath Logical {
            // A bool leaf. From Partition.PropertyPath its path is "" + R + "logical".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "logical", typeof(bool)); }
         }
      }
      public class PartitionArray : global::VmomiSupport.PropertyContainer {
         public PartitionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // This is the type Specification.Partition returns. Like every array wrapper in this
            // file, it has no indexer.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Derives from BlockRange rather than DynamicData. It therefore inherits the Partition,
      /// Type, Start and End getters unchanged, and differs only in GetMyType and its root.
      /// </summary>
      public class PartitionBlockRange : global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.BlockRange {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DiskPartitionInfo.PartitionBlockRange);
         public PartitionBlockRange(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Overrides BlockRange's override, so GetMyType on an object of this class returns the
         /// PartitionBlockRange server type even through a BlockRange reference.
         /// </summary>
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.PartitionBlockRange PropertyPath {
            // Declares its own static PropertyPath, which hides BlockRange's. Reading it through
            // the BlockRange name still gives a BlockRange root.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.PartitionBlockRange(MirroredType, ""); }
         }
      }
      public class PartitionBlockRangeArray : global::VmomiSupport.PropertyContainer {
         public PartitionBlockRangeArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // Length only, with no indexer.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class DiskPartitionInfoArray : global::VmomiSupport.PropertyContainer {
      public DiskPartitionInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Length-only wrapper for arrays of DiskPartitionInfo. No element path can be built from
         // it.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
