// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ScsiDisk : global::Vmomi.Host.ScsiLun {
      public static new global::Vmomi.Host.ScsiDisk NewInstance() {
         return (global::Vmomi.Host.ScsiDisk)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ScsiDisk));
      }
      protected global::Vmomi.Host.DiskDimensions.Lba mCapacity;
      /// <summary>
      /// This required string starts as empty rather than null, unlike the optional DeviceName
      /// below; the setter does not check, so null can still be stored.
      /// </summary>
      protected string mDevicePath = "";
      protected string mDeviceName;
      /// <summary>
      /// Nullable, so null means the value was never set, which is different from false.
      /// </summary>
      protected bool? mSsd;
      [global::QuabeVia.FilteredAsAttribute("capacity")]
      public global::Vmomi.Host.DiskDimensions.Lba Capacity {
         get { return this.mCapacity; }
         set { this.mCapacity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("devicePath")]
      public string DevicePath {
         get { return this.mDevicePath; }
         set { this.mDevicePath = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("deviceName")]
      [global::QuabeVia.OptionalAttribute()]
      public string DeviceName {
         get { return this.mDeviceName; }
         set { this.mDeviceName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ssd")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Ssd {
         get { return this.mSsd; }
         set { this.mSsd = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Partition : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.ScsiDisk.Partition NewInstance() {
            return (global::Vmomi.Host.ScsiDisk.Partition)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ScsiDisk.Partition));
         }
         protected string mDiskName = "";
         /// <summary>
         /// The trailing underscore is needed because C# forbids a member named like its enclosing
         /// type, and this class is called Partition.
         /// </summary>
         protected int mPartition_;
         [global::QuabeVia.FilteredAsAttribute("diskName")]
         public string DiskName {
            get { return this.mDiskName; }
            set { this.mDiskName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("partition")]
         public int Partition_ {
            get { return this.mPartition_; }
            set { this.mPartition_ = value; }
         }
      }
      [System.Serializable]
      public class PartitionArray : global::QuabeVia.ArrayObject {
         public PartitionArray() {
         }
         public PartitionArray(int capacity) : base(capacity) {
         }
         public PartitionArray(global::Vmomi.Host.ScsiDisk.Partition[] c) : base(c) {
         }
         /// <summary>
         /// Lets a Partition[] be assigned directly where a PartitionArray is expected; each
         /// conversion builds a new wrapper through the array constructor.
         /// </summary>
         public static implicit operator PartitionArray(global::Vmomi.Host.ScsiDisk.Partition[] rhs) {
            return new PartitionArray(rhs);
         }
         public new global::Vmomi.Host.ScsiDisk.Partition this[int index] {
            // The cast returns null for a null slot and throws InvalidCastException if the base
            // ArrayObject was given an object of another type through its untyped members.
            get { return (global::Vmomi.Host.ScsiDisk.Partition)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.ScsiDisk.Partition item) {
            // The cast to object makes this bind to the base Append(object); without it, overload
            // resolution picks this same method and the call recurses until the stack overflows.
            // Insert and Remove below rely on the same cast.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.ScsiDisk.Partition val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.ScsiDisk.Partition item) {
            Remove((object)item);
         }
      }
   }
   [System.Serializable]
   public class ScsiDiskArray : global::QuabeVia.ArrayObject {
      public ScsiDiskArray() {
      }
      public ScsiDiskArray(int capacity) : base(capacity) {
      }
      public ScsiDiskArray(global::Vmomi.Host.ScsiDisk[] c) : base(c) {
      }
      public static implicit operator ScsiDiskArray(global::Vmomi.Host.ScsiDisk[] rhs) {
         return new ScsiDiskArray(rhs);
      }
      public new global::Vmomi.Host.ScsiDisk this[int index] {
         // Same typed-wrapper pattern as PartitionArray; only elements that really are ScsiDisk
         // read back without an InvalidCastException.
         get { return (global::Vmomi.Host.ScsiDisk)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.ScsiDisk item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.ScsiDisk val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.ScsiDisk item) {
         Remove((object)item);
      }
   }
}
