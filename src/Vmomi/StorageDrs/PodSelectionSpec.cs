// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.StorageDrs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PodSelectionSpec : global::Vmomi.DynamicData {
      public static new global::Vmomi.StorageDrs.PodSelectionSpec NewInstance() {
         return (global::Vmomi.StorageDrs.PodSelectionSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.PodSelectionSpec));
      }
      /// <summary>
      /// Typed with the nested VmPodConfigArray, so per-VM entries go in as VmPodConfig elements
      /// through its typed members.
      /// </summary>
      protected global::Vmomi.StorageDrs.PodSelectionSpec.VmPodConfigArray mInitialVmConfig;
      /// <summary>
      /// The pod reference at this level is optional, while each VmPodConfig entry has its own
      /// StoragePod without OptionalAttribute.
      /// </summary>
      protected global::Vmomi.StoragePod mStoragePod;
      [global::QuabeVia.FilteredAsAttribute("initialVmConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.StorageDrs.PodSelectionSpec.VmPodConfigArray InitialVmConfig {
         get { return this.mInitialVmConfig; }
         set { this.mInitialVmConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("storagePod")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.StoragePod StoragePod {
         get { return this.mStoragePod; }
         set { this.mStoragePod = value; }
      }
      /// <summary>
      /// One VM's entry. It holds the pod it concerns, the disks listed through DiskLocator, its
      /// VmConfigInfo, and rules across VMs as a RuleInfoArray.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class VmPodConfig : global::Vmomi.DynamicData {
         public static new global::Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig NewInstance() {
            return (global::Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig));
         }
         /// <summary>
         /// StoragePod is the only member of this class without OptionalAttribute. The other three
         /// read null when unset.
         /// </summary>
         protected global::Vmomi.StoragePod mStoragePod;
         /// <summary>
         /// Typed with the nested DiskLocatorArray. An entry may list no disks at all, in which
         /// case this stays null.
         /// </summary>
         protected global::Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray mDisk;
         protected global::Vmomi.StorageDrs.VmConfigInfo mVmConfig;
         protected global::Vmomi.Cluster.RuleInfoArray mInterVmRule;
         [global::QuabeVia.FilteredAsAttribute("storagePod")]
         public global::Vmomi.StoragePod StoragePod {
            get { return this.mStoragePod; }
            set { this.mStoragePod = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("disk")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray Disk {
            get { return this.mDisk; }
            set { this.mDisk = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vmConfig")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.StorageDrs.VmConfigInfo VmConfig {
            get { return this.mVmConfig; }
            set { this.mVmConfig = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("interVmRule")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Cluster.RuleInfoArray InterVmRule {
            get { return this.mInterVmRule; }
            set { this.mInterVmRule = value; }
         }
      }
      /// <summary>
      /// Array wrapper for VmPodConfig. The implicit conversion lets a VmPodConfig[] be assigned
      /// straight to InitialVmConfig, going through the array constructor.
      /// </summary>
      [System.Serializable]
      public class VmPodConfigArray : global::QuabeVia.ArrayObject {
         public VmPodConfigArray() {
         }
         public VmPodConfigArray(int capacity) : base(capacity) {
         }
         public VmPodConfigArray(global::Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig[] c) : base(c) {
         }
         public static implicit operator VmPodConfigArray(global::Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig[] rhs) {
            return new VmPodConfigArray(rhs);
         }
         /// <summary>
         /// Read-only typed indexer that hides the base one. The cast fails with
         /// InvalidCastException if something other than a VmPodConfig was stored through the
         /// base's object members.
         /// </summary>
         public new global::Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig this[int index] {
            get { return (global::Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig)GetElement(index); }
         }
         /// <summary>
         /// Casting to object binds the call to the base ArrayObject overload. Without the cast,
         /// these three methods would each call themselves forever.
         /// </summary>
         public void Append(global::Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Names one disk of the VM by an int id and, optionally, a move type and a backing info
      /// object.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DiskLocator : global::Vmomi.DynamicData {
         public static new global::Vmomi.StorageDrs.PodSelectionSpec.DiskLocator NewInstance() {
            return (global::Vmomi.StorageDrs.PodSelectionSpec.DiskLocator)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.PodSelectionSpec.DiskLocator));
         }
         /// <summary>
         /// A plain int with no OptionalAttribute, so an unset locator reads 0, the same as a disk
         /// whose id really is 0.
         /// </summary>
         protected int mDiskId;
         /// <summary>
         /// A free string with no enum beside it in this class. It is null until set.
         /// </summary>
         protected string mDiskMoveType;
         /// <summary>
         /// Typed as the VirtualDevice BackingInfo, so any subclass of it can be assigned here.
         /// </summary>
         protected global::Vmomi.Vm.Device.VirtualDevice.BackingInfo mDiskBackingInfo;
         [global::QuabeVia.FilteredAsAttribute("diskId")]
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
         [global::QuabeVia.FilteredAsAttribute("diskBackingInfo")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Vm.Device.VirtualDevice.BackingInfo DiskBackingInfo {
            get { return this.mDiskBackingInfo; }
            set { this.mDiskBackingInfo = value; }
         }
      }
      /// <summary>
      /// Same pattern as VmPodConfigArray, for DiskLocator elements; VmPodConfig.Disk holds one of
      /// these.
      /// </summary>
      [System.Serializable]
      public class DiskLocatorArray : global::QuabeVia.ArrayObject {
         public DiskLocatorArray() {
         }
         public DiskLocatorArray(int capacity) : base(capacity) {
         }
         /// <summary>
         /// Builds from an existing DiskLocator[]. The implicit operator below routes through this
         /// constructor, so both give the same result.
         /// </summary>
         public DiskLocatorArray(global::Vmomi.StorageDrs.PodSelectionSpec.DiskLocator[] c) : base(c) {
         }
         public static implicit operator DiskLocatorArray(global::Vmomi.StorageDrs.PodSelectionSpec.DiskLocator[] rhs) {
            return new DiskLocatorArray(rhs);
         }
         public new global::Vmomi.StorageDrs.PodSelectionSpec.DiskLocator this[int index] {
            get { return (global::Vmomi.StorageDrs.PodSelectionSpec.DiskLocator)GetElement(index); }
         }
         /// <summary>
         /// The object casts in these three methods pick the base overloads; dropping them would
         /// make each method recurse into itself.
         /// </summary>
         public void Append(global::Vmomi.StorageDrs.PodSelectionSpec.DiskLocator item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.StorageDrs.PodSelectionSpec.DiskLocator val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.StorageDrs.PodSelectionSpec.DiskLocator item) {
            Remove((object)item);
         }
      }
   }
}
