// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// ConfigSpec mirrors many ConfigInfo members, but every property is Optional and every number
   /// and flag is nullable. An unset member therefore always reads null, distinct from 0 or false.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ConfigSpec : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.ConfigSpec NewInstance() {
         return (global::Vmomi.Vm.ConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.ConfigSpec));
      }
      protected string mAlternateGuestName;
      protected string mAnnotation;
      protected global::Vmomi.Vm.BootOptions mBootOptions;
      /// <summary>
      /// Unlike in ConfigInfo, ChangeVersion and Version here have no "" initializer, so they start
      /// as null like every other string in ConfigSpec.
      /// </summary>
      protected string mChangeVersion;
      protected global::Vmomi.Vm.AffinityInfo mCpuAffinity;
      protected global::Vmomi.ResourceAllocationInfo mCpuAllocation;
      protected global::Vmomi.Host.CpuIdInfoArray mCpuFeatureMask;
      protected bool? mCpuHotAddEnabled;
      protected bool? mCpuHotRemoveEnabled;
      /// <summary>
      /// DeviceChange is a VirtualDeviceSpecArray, whereas ConfigInfo exposes hardware as a single
      /// VirtualHardware object, so the two classes carry devices in different shapes.
      /// </summary>
      protected global::Vmomi.Vm.Device.VirtualDeviceSpecArray mDeviceChange;
      protected global::Vmomi.Option.OptionValueArray mExtraConfig;
      protected global::Vmomi.Vm.FileInfo mFiles;
      protected string mFirmware;
      protected global::Vmomi.Vm.FlagInfo mFlags;
      protected string mGuestId;
      protected global::Vmomi.Vm.AffinityInfo mMemoryAffinity;
      protected global::Vmomi.ResourceAllocationInfo mMemoryAllocation;
      protected bool? mMemoryHotAddEnabled;
      /// <summary>
      /// MemoryMB is long? while NumCoresPerSocket and NumCPUs are int?. Their setters take any
      /// value, zero and negatives included, and none is compared with another.
      /// </summary>
      protected long? mMemoryMB;
      protected bool? mMemoryReservationLockedToMax;
      protected string mName;
      protected global::Vmomi.Vm.NetworkShaperInfo mNetworkShaper;
      /// <summary>
      /// NpivDesiredNodeWwns and NpivDesiredPortWwns are int? values stored as given. They sit
      /// beside NpivWorldWideNameOp, a plain string whose setter accepts any text rather than an
      /// NpivWwnOp value.
      /// </summary>
      protected int? mNpivDesiredNodeWwns;
      protected int? mNpivDesiredPortWwns;
      protected bool? mNpivTemporaryDisabled;
      protected string mNpivWorldWideNameOp;
      protected int? mNumCoresPerSocket;
      protected int? mNumCPUs;
      /// <summary>
      /// PowerOpInfo holds the same DefaultPowerOpInfo type that ConfigInfo exposes as
      /// DefaultPowerOps, so one kind of value appears under two different names.
      /// </summary>
      protected global::Vmomi.Vm.DefaultPowerOpInfo mPowerOpInfo;
      protected global::Vmomi.Vm.ToolsConfigInfo mTools;
      /// <summary>
      /// VAppConfig here is a VmConfigSpec, whereas ConfigInfo.VAppConfig is a VmConfigInfo.
      /// VAppConfigRemoved is a separate bool? kept beside it.
      /// </summary>
      protected global::Vmomi.VApp.VmConfigSpec mVAppConfig;
      protected bool? mVAppConfigRemoved;
      /// <summary>
      /// VAssertsEnabled, VirtualICH7MPresent and VirtualSMCPresent are bool? flags that ConfigInfo
      /// does not carry.
      /// </summary>
      protected bool? mVAssertsEnabled;
      protected string mVersion;
      protected bool? mVirtualICH7MPresent;
      protected bool? mVirtualSMCPresent;
      /// <summary>
      /// SwapPlacement is a plain string, as in ConfigInfo, with no check against
      /// SwapPlacementType.
      /// </summary>
      protected string mSwapPlacement;
      /// <summary>
      /// Each FilteredAs name is the property name with its first letter lowered, such as NumCPUs
      /// with "numCPUs" or VirtualICH7MPresent with "virtualICH7MPresent". Every property in this
      /// class follows that pattern.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("alternateGuestName")]
      [global::QuabeVia.OptionalAttribute()]
      public string AlternateGuestName {
         get { return this.mAlternateGuestName; }
         set { this.mAlternateGuestName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("annotation")]
      [global::QuabeVia.OptionalAttribute()]
      public string Annotation {
         get { return this.mAnnotation; }
         set { this.mAnnotation = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("bootOptions")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.BootOptions BootOptions {
         get { return this.mBootOptions; }
         set { this.mBootOptions = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("changeVersion")]
      [global::QuabeVia.OptionalAttribute()]
      public string ChangeVersion {
         get { return this.mChangeVersion; }
         set { this.mChangeVersion = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("cpuAffinity")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.AffinityInfo CpuAffinity {
         get { return this.mCpuAffinity; }
         set { this.mCpuAffinity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("cpuAllocation")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ResourceAllocationInfo CpuAllocation {
         get { return this.mCpuAllocation; }
         set { this.mCpuAllocation = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("cpuFeatureMask")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.CpuIdInfoArray CpuFeatureMask {
         get { return this.mCpuFeatureMask; }
         set { this.mCpuFeatureMask = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("cpuHotAddEnabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? CpuHotAddEnabled {
         get { return this.mCpuHotAddEnabled; }
         set { this.mCpuHotAddEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("cpuHotRemoveEnabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? CpuHotRemoveEnabled {
         get { return this.mCpuHotRemoveEnabled; }
         set { this.mCpuHotRemoveEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("deviceChange")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Device.VirtualDeviceSpecArray DeviceChange {
         get { return this.mDeviceChange; }
         set { this.mDeviceChange = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("extraConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.OptionValueArray ExtraConfig {
         get { return this.mExtraConfig; }
         set { this.mExtraConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("files")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.FileInfo Files {
         get { return this.mFiles; }
         set { this.mFiles = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("firmware")]
      [global::QuabeVia.OptionalAttribute()]
      public string Firmware {
         get { return this.mFirmware; }
         set { this.mFirmware = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("flags")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.FlagInfo Flags {
         get { return this.mFlags; }
         set { this.mFlags = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("guestId")]
      [global::QuabeVia.OptionalAttribute()]
      public string GuestId {
         get { return this.mGuestId; }
         set { this.mGuestId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("memoryAffinity")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.AffinityInfo MemoryAffinity {
         get { return this.mMemoryAffinity; }
         set { this.mMemoryAffinity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("memoryAllocation")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ResourceAllocationInfo MemoryAllocation {
         get { return this.mMemoryAllocation; }
         set { this.mMemoryAllocation = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("memoryHotAddEnabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? MemoryHotAddEnabled {
         get { return this.mMemoryHotAddEnabled; }
         set { this.mMemoryHotAddEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("memoryMB")]
      [global::QuabeVia.OptionalAttribute()]
      public long? MemoryMB {
         get { return this.mMemoryMB; }
         set { this.mMemoryMB = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("memoryReservationLockedToMax")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? MemoryReservationLockedToMax {
         get { return this.mMemoryReservationLockedToMax; }
         set { this.mMemoryReservationLockedToMax = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("name")]
      [global::QuabeVia.OptionalAttribute()]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("networkShaper")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.NetworkShaperInfo NetworkShaper {
         get { return this.mNetworkShaper; }
         set { this.mNetworkShaper = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("npivDesiredNodeWwns")]
      [global::QuabeVia.OptionalAttribute()]
      public int? NpivDesiredNodeWwns {
         get { return this.mNpivDesiredNodeWwns; }
         set { this.mNpivDesiredNodeWwns = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("npivDesiredPortWwns")]
      [global::QuabeVia.OptionalAttribute()]
      public int? NpivDesiredPortWwns {
         get { return this.mNpivDesiredPortWwns; }
         set { this.mNpivDesiredPortWwns = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("npivTemporaryDisabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? NpivTemporaryDisabled {
         get { return this.mNpivTemporaryDisabled; }
         set { this.mNpivTemporaryDisabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("npivWorldWideNameOp")]
      [global::QuabeVia.OptionalAttribute()]
      public string NpivWorldWideNameOp {
         get { return this.mNpivWorldWideNameOp; }
         set { this.mNpivWorldWideNameOp = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("numCoresPerSocket")]
      [global::QuabeVia.OptionalAttribute()]
      public int? NumCoresPerSocket {
         get { return this.mNumCoresPerSocket; }
         set { this.mNumCoresPerSocket = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("numCPUs")]
      [global::QuabeVia.OptionalAttribute()]
      public int? NumCPUs {
         get { return this.mNumCPUs; }
         set { this.mNumCPUs = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("powerOpInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.DefaultPowerOpInfo PowerOpInfo {
         get { return this.mPowerOpInfo; }
         set { this.mPowerOpInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("tools")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.ToolsConfigInfo Tools {
         get { return this.mTools; }
         set { this.mTools = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vAppConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.VmConfigSpec VAppConfig {
         get { return this.mVAppConfig; }
         set { this.mVAppConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vAppConfigRemoved")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? VAppConfigRemoved {
         get { return this.mVAppConfigRemoved; }
         set { this.mVAppConfigRemoved = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vAssertsEnabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? VAssertsEnabled {
         get { return this.mVAssertsEnabled; }
         set { this.mVAssertsEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("version")]
      [global::QuabeVia.OptionalAttribute()]
      public string Version {
         get { return this.mVersion; }
         set { this.mVersion = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("virtualICH7MPresent")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? VirtualICH7MPresent {
         get { return this.mVirtualICH7MPresent; }
         set { this.mVirtualICH7MPresent = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("virtualSMCPresent")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? VirtualSMCPresent {
         get { return this.mVirtualSMCPresent; }
         set { this.mVirtualSMCPresent = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("swapPlacement")]
      [global::QuabeVia.OptionalAttribute()]
      public string SwapPlacement {
         get { return this.mSwapPlacement; }
         set { this.mSwapPlacement = value; }
      }
      public enum NpivWwnOp {
         generate,
         set,
         remove,
         extend,
      }
   }
}
