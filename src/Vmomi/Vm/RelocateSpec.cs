// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Describes where a virtual machine is to be moved: target datastore, host and resource pool,
   /// per-disk placement, and an optional disk format change. Every member is optional and null
   /// until set, and nothing here checks that the members agree with each other. Each disk's
   /// placement is a DiskLocator inside the DiskLocatorArray held by Disk. RelocateSpecArray wraps
   /// whole specs the same way over ArrayObject. Both the outer and nested data types are created
   /// by their own NewInstance methods through DataObject.New.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class RelocateSpec : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.RelocateSpec NewInstance() {
         return (global::Vmomi.Vm.RelocateSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.RelocateSpec));
      }
      /// <summary>
      /// Datastore, Host and Pool hold objects of the Datastore, HostSystem and ResourcePool types.
      /// They are only stored here, never looked up or validated.
      /// </summary>
      protected global::Vmomi.Datastore mDatastore;
      protected global::Vmomi.Vm.RelocateSpec.DiskLocatorArray mDisk;
      protected global::Vmomi.HostSystem mHost;
      protected global::Vmomi.ResourcePool mPool;
      /// <summary>
      /// Nullable, so an absent transform reads as null instead of flat, the zero value of
      /// Transformation.
      /// </summary>
      protected global::Vmomi.Vm.RelocateSpec.Transformation? mTransform;
      [global::QuabeVia.FilteredAsAttribute("datastore")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Datastore Datastore {
         get { return this.mDatastore; }
         set { this.mDatastore = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("disk")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.RelocateSpec.DiskLocatorArray Disk {
         get { return this.mDisk; }
         set { this.mDisk = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("host")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.HostSystem Host {
         get { return this.mHost; }
         set { this.mHost = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("pool")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ResourcePool Pool {
         get { return this.mPool; }
         set { this.mPool = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("transform")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.RelocateSpec.Transformation? Transform {
         get { return this.mTransform; }
         set { this.mTransform = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DiskLocator : global::Vmomi.DynamicData {
         public static new global::Vmomi.Vm.RelocateSpec.DiskLocator NewInstance() {
            return (global::Vmomi.Vm.RelocateSpec.DiskLocator)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.RelocateSpec.DiskLocator));
         }
         /// <summary>
         /// A per-disk datastore, held separately from RelocateSpec's own Datastore. Nothing links
         /// the two fields.
         /// </summary>
         protected global::Vmomi.Datastore mDatastore;
         protected global::Vmomi.Vm.Device.VirtualDevice.BackingInfo mDiskBackingInfo;
         /// <summary>
         /// Optional but a plain int, so an unset disk id reads as 0, the same as an id of 0.
         /// </summary>
         protected int mDiskId;
         /// <summary>
         /// Kept as a free string; no enum or check limits what it holds.
         /// </summary>
         protected string mDiskMoveType;
         [global::QuabeVia.FilteredAsAttribute("datastore")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Datastore Datastore {
            get { return this.mDatastore; }
            set { this.mDatastore = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("diskBackingInfo")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Vm.Device.VirtualDevice.BackingInfo DiskBackingInfo {
            get { return this.mDiskBackingInfo; }
            set { this.mDiskBackingInfo = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("diskId")]
         [global::QuabeVia.OptionalAttribute()]
         public int DiskId {
            get { return this.mDiskId; }
            set { this.mDiskId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("diskMoveType")]
         [global::QuabeVia.OptionalAttribute()]
         public string DiskMoveType {
            get { return this.mDiskMoveType; }
            set { this.mDiskMoveType = value; }
         }
      }
      [System.Serializable]
      public class DiskLocatorArray : global::QuabeVia.ArrayObject {
         public DiskLocatorArray() {
         }
         public DiskLocatorArray(int capacity) : base(capacity) {
         }
         public DiskLocatorArray(global::Vmomi.Vm.RelocateSpec.DiskLocator[] c) : base(c) {
         }
         /// <summary>
         /// Lets a DiskLocator[] be assigned straight to RelocateSpec.Disk through a new wrapper.
         /// </summary>
         public static implicit operator DiskLocatorArray(global::Vmomi.Vm.RelocateSpec.DiskLocator[] rhs) {
            return new DiskLocatorArray(rhs);
         }
         public new global::Vmomi.Vm.RelocateSpec.DiskLocator this[int index] {
            get { return (global::Vmomi.Vm.RelocateSpec.DiskLocator)GetElement(index); }
         }
         public void Append(global::Vmomi.Vm.RelocateSpec.DiskLocator item) {
            // The object cast routes the call to ArrayObject's own Append instead of this
            // overload.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Vm.RelocateSpec.DiskLocator val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Vm.RelocateSpec.DiskLocator item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// By declaration order, flat is 0 and sparse is 1.
      /// </summary>
      public enum Transformation {
         flat,
         sparse,
      }
   }
   /// <summary>
   /// A typed list of whole relocate specs. Like DiskLocatorArray, it only casts and forwards to
   /// ArrayObject.
   /// </summary>
   [System.Serializable]
   public class RelocateSpecArray : global::QuabeVia.ArrayObject {
      public RelocateSpecArray() {
      }
      public RelocateSpecArray(int capacity) : base(capacity) {
      }
      public RelocateSpecArray(global::Vmomi.Vm.RelocateSpec[] c) : base(c) {
      }
      public static implicit operator RelocateSpecArray(global::Vmomi.Vm.RelocateSpec[] rhs) {
         return new RelocateSpecArray(rhs);
      }
      /// <summary>
      /// The cast throws InvalidCastException if an element of another type was stored through the
      /// base class.
      /// </summary>
      public new global::Vmomi.Vm.RelocateSpec this[int index] {
         get { return (global::Vmomi.Vm.RelocateSpec)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.RelocateSpec item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.RelocateSpec val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.RelocateSpec item) {
         Remove((object)item);
      }
   }
}
