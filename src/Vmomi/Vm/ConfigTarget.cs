// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Gathers into one data object typed arrays of CD-ROM, floppy, disk, passthrough, serial,
   /// parallel, sound and USB entries, plus datastores, networks and distributed switches. It also
   /// holds CPU, NUMA and memory figures and a resource pool runtime summary. Every property is a
   /// plain get/set pair over a protected field with no validation, so a caller reads back exactly
   /// what it stored. Each property carries a FilteredAs name that is its own name in lower camel
   /// case, and all of them are marked Optional.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ConfigTarget : global::Vmomi.DynamicData {
      /// <summary>
      /// "new" hides the base NewInstance so callers get a ConfigTarget without casting. The object
      /// comes from DataObject.New for typeof(ConfigTarget). The explicit cast throws
      /// InvalidCastException if that call ever returns another type.
      /// </summary>
      public static new global::Vmomi.Vm.ConfigTarget NewInstance() {
         return (global::Vmomi.Vm.ConfigTarget)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.ConfigTarget));
      }
      /// <summary>
      /// Nullable, so null keeps "not set" apart from an explicit false.
      /// </summary>
      protected bool? mAutoVmotion;
      /// <summary>
      /// Array fields start null, not empty, so a reader must check for null before indexing or
      /// counting.
      /// </summary>
      protected global::Vmomi.Vm.CdromInfoArray mCdRom;
      protected global::Vmomi.Vm.DatastoreInfoArray mDatastore;
      /// <summary>
      /// The distributed switch and portgroup arrays come from Vmomi.Dvs rather than Vmomi.Vm.
      /// </summary>
      protected global::Vmomi.Dvs.DistributedVirtualPortgroupInfoArray mDistributedVirtualPortgroup;
      protected global::Vmomi.Dvs.DistributedVirtualSwitchInfoArray mDistributedVirtualSwitch;
      protected global::Vmomi.Vm.FloppyInfoArray mFloppy;
      protected global::Vmomi.Vm.LegacyNetworkSwitchInfoArray mLegacyNetworkInfo;
      /// <summary>
      /// long? rather than long: null means no figure was supplied, while 0 is a real value.
      /// </summary>
      protected long? mMaxMemMBOptimalPerf;
      protected global::Vmomi.Vm.NetworkInfoArray mNetwork;
      /// <summary>
      /// These three counts are plain ints even though their properties are marked Optional. An
      /// instance where they were never set therefore reads 0, the same as an explicit zero.
      /// </summary>
      protected int mNumCpuCores;
      protected int mNumCpus;
      protected int mNumNumaNodes;
      protected global::Vmomi.Vm.ParallelInfoArray mParallel;
      protected global::Vmomi.Vm.PciPassthroughInfoArray mPciPassthrough;
      /// <summary>
      /// The one single-object member among the collections: a single RuntimeInfo, not an array.
      /// </summary>
      protected global::Vmomi.ResourcePool.RuntimeInfo mResourcePool;
      protected global::Vmomi.Vm.ScsiDiskDeviceInfoArray mScsiDisk;
      protected global::Vmomi.Vm.ScsiPassthroughInfoArray mScsiPassthrough;
      protected global::Vmomi.Vm.SerialInfoArray mSerial;
      protected global::Vmomi.Vm.SoundInfoArray mSound;
      protected global::Vmomi.Vm.UsbInfoArray mUsb;
      /// <summary>
      /// The FilteredAs string is the property name in lower camel case, here "autoVmotion"; every
      /// property in this class follows that pattern.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("autoVmotion")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? AutoVmotion {
         get { return this.mAutoVmotion; }
         set { this.mAutoVmotion = value; }
      }
      /// <summary>
      /// Like every array property here, the setter stores the reference it is given. Later changes
      /// made through that same array object therefore show up through this property too.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("cdRom")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.CdromInfoArray CdRom {
         get { return this.mCdRom; }
         set { this.mCdRom = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("datastore")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.DatastoreInfoArray Datastore {
         get { return this.mDatastore; }
         set { this.mDatastore = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("distributedVirtualPortgroup")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Dvs.DistributedVirtualPortgroupInfoArray DistributedVirtualPortgroup {
         get { return this.mDistributedVirtualPortgroup; }
         set { this.mDistributedVirtualPortgroup = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("distributedVirtualSwitch")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Dvs.DistributedVirtualSwitchInfoArray DistributedVirtualSwitch {
         get { return this.mDistributedVirtualSwitch; }
         set { this.mDistributedVirtualSwitch = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("floppy")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.FloppyInfoArray Floppy {
         get { return this.mFloppy; }
         set { this.mFloppy = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("legacyNetworkInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.LegacyNetworkSwitchInfoArray LegacyNetworkInfo {
         get { return this.mLegacyNetworkInfo; }
         set { this.mLegacyNetworkInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("maxMemMBOptimalPerf")]
      [global::QuabeVia.OptionalAttribute()]
      public long? MaxMemMBOptimalPerf {
         get { return this.mMaxMemMBOptimalPerf; }
         set { this.mMaxMemMBOptimalPerf = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("network")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.NetworkInfoArray Network {
         get { return this.mNetwork; }
         set { this.mNetwork = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("numCpuCores")]
      [global::QuabeVia.OptionalAttribute()]
      public int NumCpuCores {
         get { return this.mNumCpuCores; }
         set { this.mNumCpuCores = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("numCpus")]
      [global::QuabeVia.OptionalAttribute()]
      public int NumCpus {
         get { return this.mNumCpus; }
         set { this.mNumCpus = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("numNumaNodes")]
      [global::QuabeVia.OptionalAttribute()]
      public int NumNumaNodes {
         get { return this.mNumNumaNodes; }
         set { this.mNumNumaNodes = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("parallel")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.ParallelInfoArray Parallel {
         get { return this.mParallel; }
         set { this.mParallel = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("pciPassthrough")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.PciPassthroughInfoArray PciPassthrough {
         get { return this.mPciPassthrough; }
         set { this.mPciPassthrough = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("resourcePool")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ResourcePool.RuntimeInfo ResourcePool {
         get { return this.mResourcePool; }
         set { this.mResourcePool = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("scsiDisk")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.ScsiDiskDeviceInfoArray ScsiDisk {
         get { return this.mScsiDisk; }
         set { this.mScsiDisk = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("scsiPassthrough")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.ScsiPassthroughInfoArray ScsiPassthrough {
         get { return this.mScsiPassthrough; }
         set { this.mScsiPassthrough = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("serial")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.SerialInfoArray Serial {
         get { return this.mSerial; }
         set { this.mSerial = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("sound")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.SoundInfoArray Sound {
         get { return this.mSound; }
         set { this.mSound = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("usb")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.UsbInfoArray Usb {
         get { return this.mUsb; }
         set { this.mUsb = value; }
      }
   }
}
