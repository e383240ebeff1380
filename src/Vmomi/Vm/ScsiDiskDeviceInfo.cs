// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Extends DiskDeviceInfo with SCSI fields; Disk is the only member without an Optional
   /// attribute, while Capacity and LunNumber are nullable, so an unset value reads null, not zero.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ScsiDiskDeviceInfo : global::Vmomi.Vm.DiskDeviceInfo {
      public static new global::Vmomi.Vm.ScsiDiskDeviceInfo NewInstance() {
         return (global::Vmomi.Vm.ScsiDiskDeviceInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.ScsiDiskDeviceInfo));
      }
      protected long? mCapacity;
      protected global::Vmomi.Host.ScsiDisk mDisk;
      protected int? mLunNumber;
      protected string mTransportHint;
      [global::QuabeVia.FilteredAsAttribute("capacity")]
      [global::QuabeVia.OptionalAttribute()]
      public long? Capacity {
         get { return this.mCapacity; }
         set { this.mCapacity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("disk")]
      public global::Vmomi.Host.ScsiDisk Disk {
         get { return this.mDisk; }
         set { this.mDisk = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("lunNumber")]
      [global::QuabeVia.OptionalAttribute()]
      public int? LunNumber {
         get { return this.mLunNumber; }
         set { this.mLunNumber = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("transportHint")]
      [global::QuabeVia.OptionalAttribute()]
      public string TransportHint {
         get { return this.mTransportHint; }
         set { this.mTransportHint = value; }
      }
   }
   /// <summary>
   /// Typed wrapper over ArrayObject: the constructors forward to the base, and the members below
   /// only add casts so callers store and read ScsiDiskDeviceInfo without handling object.
   /// </summary>
   [System.Serializable]
   public class ScsiDiskDeviceInfoArray : global::QuabeVia.ArrayObject {
      public ScsiDiskDeviceInfoArray() {
      }
      public ScsiDiskDeviceInfoArray(int capacity) : base(capacity) {
      }
      public ScsiDiskDeviceInfoArray(global::Vmomi.Vm.ScsiDiskDeviceInfo[] c) : base(c) {
      }
      /// <summary>
      /// Lets a ScsiDiskDeviceInfo[] be assigned where this wrapper is expected; each conversion
      /// builds a new wrapper through the array constructor.
      /// </summary>
      public static implicit operator ScsiDiskDeviceInfoArray(global::Vmomi.Vm.ScsiDiskDeviceInfo[] rhs) {
         return new ScsiDiskDeviceInfoArray(rhs);
      }
      /// <summary>
      /// Hides the base indexer and casts the stored object, so an element of another type placed
      /// through the base object-typed methods throws InvalidCastException here.
      /// </summary>
      public new global::Vmomi.Vm.ScsiDiskDeviceInfo this[int index] {
         get { return (global::Vmomi.Vm.ScsiDiskDeviceInfo)GetElement(index); }
      }
      /// <summary>
      /// The cast to object is needed: without it overload resolution would pick this same typed
      /// method and recurse until the stack overflows. Insert and Remove rely on the same cast.
      /// </summary>
      public void Append(global::Vmomi.Vm.ScsiDiskDeviceInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.ScsiDiskDeviceInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.ScsiDiskDeviceInfo item) {
         Remove((object)item);
      }
   }
}
