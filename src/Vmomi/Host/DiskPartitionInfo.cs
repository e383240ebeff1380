// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Data types describing how a disk is partitioned; they hold values only. DiskPartitionInfo
   /// ties a device name to a Specification, which lists Partition entries and a format, and to an
   /// optional Layout, which lists BlockRange entries and a total. Each list has its own
   /// ArrayObject wrapper.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DiskPartitionInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.DiskPartitionInfo NewInstance() {
         return (global::Vmomi.Host.DiskPartitionInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DiskPartitionInfo));
      }
      /// <summary>
      /// DeviceName starts as an empty string. Spec and Layout_ start null, and only Layout_ is
      /// marked optional.
      /// </summary>
      protected string mDeviceName = "";
      protected global::Vmomi.Host.DiskPartitionInfo.Specification mSpec;
      protected global::Vmomi.Host.DiskPartitionInfo.Layout mLayout_;
      [global::QuabeVia.FilteredAsAttribute("deviceName")]
      public string DeviceName {
         get { return this.mDeviceName; }
         set { this.mDeviceName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("spec")]
      public global::Vmomi.Host.DiskPartitionInfo.Specification Spec {
         get { return this.mSpec; }
         set { this.mSpec = value; }
      }
      /// <summary>
      /// The trailing underscore is required because this class already has a nested type named
      /// Layout, and C# forbids a property with the same name. The attribute still uses layout.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("layout")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.DiskPartitionInfo.Layout Layout_ {
         get { return this.mLayout_; }
         set { this.mLayout_ = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Specification : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.DiskPartitionInfo.Specification NewInstance() {
            return (global::Vmomi.Host.DiskPartitionInfo.Specification)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DiskPartitionInfo.Specification));
         }
         /// <summary>
         /// Unlike the other string fields in this file, this one has no initializer, so
         /// PartitionFormat reads null rather than an empty string until set.
         /// </summary>
         protected string mPartitionFormat;
         /// <summary>
         /// This Partition holds a PartitionArray, whereas Layout.Partition holds a
         /// BlockRangeArray. The two properties share a name but not a type.
         /// </summary>
         protected global::Vmomi.Host.DiskPartitionInfo.PartitionArray mPartition;
         [global::QuabeVia.FilteredAsAttribute("partitionFormat")]
         [global::QuabeVia.OptionalAttribute()]
         public string PartitionFormat {
            get { return this.mPartitionFormat; }
            set { this.mPartitionFormat = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("partition")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.DiskPartitionInfo.PartitionArray Partition {
            get { return this.mPartition; }
            set { this.mPartition = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class BlockRange : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.DiskPartitionInfo.BlockRange NewInstance() {
            return (global::Vmomi.Host.DiskPartitionInfo.BlockRange)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DiskPartitionInfo.BlockRange));
         }
         /// <summary>
         /// Nullable, so an unset partition (null) stays distinct from 0. It is marked optional,
         /// unlike Type, Start and End.
         /// </summary>
         protected int? mPartition;
         protected string mType = "";
         /// <summary>
         /// Start and End are DiskDimensions.Lba references with no initializer, so both are null
         /// until assigned. The setters store any pair as given.
         /// </summary>
         protected global::Vmomi.Host.DiskDimensions.Lba mStart;
         protected global::Vmomi.Host.DiskDimensions.Lba mEnd;
         [global::QuabeVia.FilteredAsAttribute("partition")]
         [global::QuabeVia.OptionalAttribute()]
         public int? Partition {
            get { return this.mPartition; }
            set { this.mPartition = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("type")]
         public string Type {
            get { return this.mType; }
            set { this.mType = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("start")]
         public global::Vmomi.Host.DiskDimensions.Lba Start {
            get { return this.mStart; }
            set { this.mStart = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("end")]
         public global::Vmomi.Host.DiskDimensions.Lba End {
            get { return this.mEnd; }
            set { this.mEnd = value; }
         }
      }
      /// <summary>
      /// Typed list of BlockRange, used by Layout.Partition. As in every wrapper here, the indexer
      /// casts the result of GetElement, and the typed Append, Insert and Remove cast to object so
      /// the base overloads are chosen instead of themselves.
      /// </summary>
      [System.Serializable]
      public class BlockRangeArray : global::QuabeVia.ArrayObject {
         public BlockRangeArray() {
         }
         public BlockRangeArray(int capacity) : base(capacity) {
         }
         public BlockRangeArray(global::Vmomi.Host.DiskPartitionInfo.BlockRange[] c) : base(c) {
         }
         public static implicit operator BlockRangeArray(global::Vmomi.Host.DiskPartitionInfo.BlockRange[] rhs) {
            return new BlockRangeArray(rhs);
         }
         public new global::Vmomi.Host.DiskPartitionInfo.BlockRange this[int index] {
            get { return (global::Vmomi.Host.DiskPartitionInfo.BlockRange)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.DiskPartitionInfo.BlockRange item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.DiskPartitionInfo.BlockRange val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.DiskPartitionInfo.BlockRange item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Layout : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.DiskPartitionInfo.Layout NewInstance() {
            return (global::Vmomi.Host.DiskPartitionInfo.Layout)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DiskPartitionInfo.Layout));
         }
         /// <summary>
         /// Total is optional and starts null. Partition is not marked optional, but it also starts
         /// null, so a fresh Layout reads null for both.
         /// </summary>
         protected global::Vmomi.Host.DiskDimensions.Lba mTotal;
         protected global::Vmomi.Host.DiskPartitionInfo.BlockRangeArray mPartition;
         [global::QuabeVia.FilteredAsAttribute("total")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.DiskDimensions.Lba Total {
            get { return this.mTotal; }
            set { this.mTotal = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("partition")]
         public global::Vmomi.Host.DiskPartitionInfo.BlockRangeArray Partition {
            get { return this.mPartition; }
            set { this.mPartition = value; }
         }
      }
      /// <summary>
      /// Inside Specification and BlockRange, a bare Partition binds to their own Partition
      /// property. For that reason this type is always written fully qualified with global::.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Partition : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.DiskPartitionInfo.Partition NewInstance() {
            return (global::Vmomi.Host.DiskPartitionInfo.Partition)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DiskPartitionInfo.Partition));
         }
         /// <summary>
         /// Named Partition_ because C# forbids a member with the same name as its enclosing class
         /// Partition. The attribute keeps the name partition.
         /// </summary>
         protected int mPartition_;
         /// <summary>
         /// Logical starts false and Partition_ starts 0 until set.
         /// </summary>
         protected bool mLogical;
         [global::QuabeVia.FilteredAsAttribute("partition")]
         public int Partition_ {
            get { return this.mPartition_; }
            set { this.mPartition_ = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("logical")]
         public bool Logical {
            get { return this.mLogical; }
            set { this.mLogical = value; }
         }
      }
      [System.Serializable]
      public class PartitionArray : global::QuabeVia.ArrayObject {
         public PartitionArray() {
         }
         public PartitionArray(int capacity) : base(capacity) {
         }
         public PartitionArray(global::Vmomi.Host.DiskPartitionInfo.Partition[] c) : base(c) {
         }
         /// <summary>
         /// Lets a Partition[] be assigned straight to Specification.Partition.
         /// </summary>
         public static implicit operator PartitionArray(global::Vmomi.Host.DiskPartitionInfo.Partition[] rhs) {
            return new PartitionArray(rhs);
         }
         public new global::Vmomi.Host.DiskPartitionInfo.Partition this[int index] {
            get { return (global::Vmomi.Host.DiskPartitionInfo.Partition)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.DiskPartitionInfo.Partition item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.DiskPartitionInfo.Partition val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.DiskPartitionInfo.Partition item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Adds no fields to BlockRange. Its NewInstance hides the inherited one, so DataObject.New
      /// is asked for the subtype and the result is typed as PartitionBlockRange.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PartitionBlockRange : global::Vmomi.Host.DiskPartitionInfo.BlockRange {
         public static new global::Vmomi.Host.DiskPartitionInfo.PartitionBlockRange NewInstance() {
            return (global::Vmomi.Host.DiskPartitionInfo.PartitionBlockRange)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DiskPartitionInfo.PartitionBlockRange));
         }
      }
   }
   /// <summary>
   /// List wrapper over top-level DiskPartitionInfo values. Like the other data-object lists it
   /// derives from ArrayObject, and it has no ICollection constructor.
   /// </summary>
   [System.Serializable]
   public class DiskPartitionInfoArray : global::QuabeVia.ArrayObject {
      public DiskPartitionInfoArray() {
      }
      public DiskPartitionInfoArray(int capacity) : base(capacity) {
      }
      public DiskPartitionInfoArray(global::Vmomi.Host.DiskPartitionInfo[] c) : base(c) {
      }
      /// <summary>
      /// Wraps a DiskPartitionInfo[] through the array constructor, so a plain array can be passed
      /// where this list is expected.
      /// </summary>
      public static implicit operator DiskPartitionInfoArray(global::Vmomi.Host.DiskPartitionInfo[] rhs) {
         return new DiskPartitionInfoArray(rhs);
      }
      public new global::Vmomi.Host.DiskPartitionInfo this[int index] {
         // An element of another type stored at index surfaces here as an InvalidCastException
         // when read.
         get { return (global::Vmomi.Host.DiskPartitionInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.DiskPartitionInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.DiskPartitionInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.DiskPartitionInfo item) {
         Remove((object)item);
      }
   }
}
