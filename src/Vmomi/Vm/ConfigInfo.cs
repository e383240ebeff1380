// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// ConfigInfo keeps a virtual machine's configuration as a flat set of properties over protected
   /// fields. Each property only reads or writes its field, with no checks or conversions.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ConfigInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.ConfigInfo NewInstance() {
         return (global::Vmomi.Vm.ConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.ConfigInfo));
      }
      /// <summary>
      /// Template is plain bool and, unlike most members here, has no Optional attribute. It
      /// therefore always has a value, which is false when never set.
      /// </summary>
      protected bool mTemplate;
      /// <summary>
      /// FtInfo, ManagedBy and the other object members start as null. A getter returns the same
      /// reference the setter stored, so changes made through a returned object show up in this
      /// instance too.
      /// </summary>
      protected global::Vmomi.Vm.FaultToleranceConfigInfo mFtInfo;
      protected global::Vmomi.Ext.ManagedByInfo mManagedBy;
      protected global::Vmomi.Option.OptionValueArray mExtraConfig;
      protected string mAnnotation;
      /// <summary>
      /// The string fields that start as "" are ChangeVersion, GuestFullName, Uuid and Version,
      /// which are exactly the string properties without Optional. A fresh instance reads an empty
      /// string there, while every optional string starts as null.
      /// </summary>
      protected string mChangeVersion = "";
      protected global::Vmomi.Host.CpuIdInfoArray mCpuFeatureMask;
      /// <summary>
      /// DatastoreUrl uses the nested array class declared near the end of ConfigInfo, not a
      /// top-level type.
      /// </summary>
      protected global::Vmomi.Vm.ConfigInfo.DatastoreUrlPairArray mDatastoreUrl;
      protected global::Vmomi.Vm.DefaultPowerOpInfo mDefaultPowerOps;
      protected global::Vmomi.Vm.FileInfo mFiles;
      protected global::Vmomi.Vm.FlagInfo mFlags;
      protected string mGuestFullName = "";
      protected string mGuestId;
      protected global::Vmomi.Vm.VirtualHardware mHardware;
      /// <summary>
      /// The nullable long and bool fields start as null, so an unset value stays distinct from 0
      /// or false.
      /// </summary>
      protected long? mHotPlugMemoryIncrementSize;
      protected long? mHotPlugMemoryLimit;
      protected global::Vmomi.ResourceAllocationInfo mMemoryAllocation;
      protected bool? mMemoryReservationLockedToMax;
      protected string mName;
      /// <summary>
      /// These two LongArray fields hold lists of long values, and nothing in this class bounds
      /// their length or relates the node list to the port list.
      /// </summary>
      protected global::QuabeVia.LongArray mNpivNodeWorldWideName;
      protected global::QuabeVia.LongArray mNpivPortWorldWideName;
      protected bool? mNpivTemporaryDisabled;
      protected string mNpivWorldWideNameType;
      protected global::Vmomi.Vm.ToolsConfigInfo mTools;
      protected string mUuid = "";
      protected global::Vmomi.VApp.VmConfigInfo mVAppConfig;
      protected string mVersion = "";
      protected string mInstanceUuid;
      protected string mAlternateGuestName;
      protected string mFirmware;
      protected global::Vmomi.Vm.BootOptions mBootOptions;
      protected global::Vmomi.ResourceAllocationInfo mCpuAllocation;
      protected global::Vmomi.Vm.AffinityInfo mCpuAffinity;
      protected global::Vmomi.Vm.AffinityInfo mMemoryAffinity;
      protected global::Vmomi.Vm.NetworkShaperInfo mNetworkShaper;
      protected bool? mCpuHotAddEnabled;
      protected bool? mCpuHotRemoveEnabled;
      protected bool? mMemoryHotAddEnabled;
      protected string mSwapPlacement;
      [global::QuabeVia.FilteredAsAttribute("template")]
      public bool Template {
         get { return this.mTemplate; }
         set { this.mTemplate = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ftInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.FaultToleranceConfigInfo FtInfo {
         get { return this.mFtInfo; }
         set { this.mFtInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("managedBy")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Ext.ManagedByInfo ManagedBy {
         get { return this.mManagedBy; }
         set { this.mManagedBy = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("extraConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.OptionValueArray ExtraConfig {
         get { return this.mExtraConfig; }
         set { this.mExtraConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("annotation")]
      [global::QuabeVia.OptionalAttribute()]
      public string Annotation {
         get { return this.mAnnotation; }
         set { this.mAnnotation = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("changeVersion")]
      public string ChangeVersion {
         get { return this.mChangeVersion; }
         set { this.mChangeVersion = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("cpuFeatureMask")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.CpuIdInfoArray CpuFeatureMask {
         get { return this.mCpuFeatureMask; }
         set { this.mCpuFeatureMask = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("datastoreUrl")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.ConfigInfo.DatastoreUrlPairArray DatastoreUrl {
         get { return this.mDatastoreUrl; }
         set { this.mDatastoreUrl = value; }
      }
      /// <summary>
      /// DefaultPowerOps, Files and Flags lack Optional, yet nothing in the class initializes their
      /// fields, so all three read null until assigned.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("defaultPowerOps")]
      public global::Vmomi.Vm.DefaultPowerOpInfo DefaultPowerOps {
         get { return this.mDefaultPowerOps; }
         set { this.mDefaultPowerOps = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("files")]
      public global::Vmomi.Vm.FileInfo Files {
         get { return this.mFiles; }
         set { this.mFiles = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("flags")]
      public global::Vmomi.Vm.FlagInfo Flags {
         get { return this.mFlags; }
         set { this.mFlags = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("guestFullName")]
      public string GuestFullName {
         get { return this.mGuestFullName; }
         set { this.mGuestFullName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("guestId")]
      [global::QuabeVia.OptionalAttribute()]
      public string GuestId {
         get { return this.mGuestId; }
         set { this.mGuestId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("hardware")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.VirtualHardware Hardware {
         get { return this.mHardware; }
         set { this.mHardware = value; }
      }
      /// <summary>
      /// HotPlugMemoryIncrementSize and HotPlugMemoryLimit are separate long? values. Their setters
      /// accept any number, negatives included, and never compare one with the other.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("hotPlugMemoryIncrementSize")]
      [global::QuabeVia.OptionalAttribute()]
      public long? HotPlugMemoryIncrementSize {
         get { return this.mHotPlugMemoryIncrementSize; }
         set { this.mHotPlugMemoryIncrementSize = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("hotPlugMemoryLimit")]
      [global::QuabeVia.OptionalAttribute()]
      public long? HotPlugMemoryLimit {
         get { return this.mHotPlugMemoryLimit; }
         set { this.mHotPlugMemoryLimit = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("memoryAllocation")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ResourceAllocationInfo MemoryAllocation {
         get { return this.mMemoryAllocation; }
         set { this.mMemoryAllocation = value; }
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
      [global::QuabeVia.FilteredAsAttribute("npivNodeWorldWideName")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.LongArray NpivNodeWorldWideName {
         get { return this.mNpivNodeWorldWideName; }
         set { this.mNpivNodeWorldWideName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("npivPortWorldWideName")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.LongArray NpivPortWorldWideName {
         get { return this.mNpivPortWorldWideName; }
         set { this.mNpivPortWorldWideName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("npivTemporaryDisabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? NpivTemporaryDisabled {
         get { return this.mNpivTemporaryDisabled; }
         set { this.mNpivTemporaryDisabled = value; }
      }
      /// <summary>
      /// NpivWorldWideNameType is held as a plain string, so its setter accepts any text and
      /// nothing in this class checks it against the NpivWwnType names.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("npivWorldWideNameType")]
      [global::QuabeVia.OptionalAttribute()]
      public string NpivWorldWideNameType {
         get { return this.mNpivWorldWideNameType; }
         set { this.mNpivWorldWideNameType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("tools")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.ToolsConfigInfo Tools {
         get { return this.mTools; }
         set { this.mTools = value; }
      }
      /// <summary>
      /// Uuid starts as "" while InstanceUuid further down starts as null, because only Uuid lacks
      /// Optional.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("uuid")]
      public string Uuid {
         get { return this.mUuid; }
         set { this.mUuid = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vAppConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.VmConfigInfo VAppConfig {
         get { return this.mVAppConfig; }
         set { this.mVAppConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("version")]
      public string Version {
         get { return this.mVersion; }
         set { this.mVersion = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("instanceUuid")]
      [global::QuabeVia.OptionalAttribute()]
      public string InstanceUuid {
         get { return this.mInstanceUuid; }
         set { this.mInstanceUuid = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("alternateGuestName")]
      [global::QuabeVia.OptionalAttribute()]
      public string AlternateGuestName {
         get { return this.mAlternateGuestName; }
         set { this.mAlternateGuestName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("firmware")]
      [global::QuabeVia.OptionalAttribute()]
      public string Firmware {
         get { return this.mFirmware; }
         set { this.mFirmware = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("bootOptions")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.BootOptions BootOptions {
         get { return this.mBootOptions; }
         set { this.mBootOptions = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("cpuAllocation")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ResourceAllocationInfo CpuAllocation {
         get { return this.mCpuAllocation; }
         set { this.mCpuAllocation = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("cpuAffinity")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.AffinityInfo CpuAffinity {
         get { return this.mCpuAffinity; }
         set { this.mCpuAffinity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("memoryAffinity")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.AffinityInfo MemoryAffinity {
         get { return this.mMemoryAffinity; }
         set { this.mMemoryAffinity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("networkShaper")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.NetworkShaperInfo NetworkShaper {
         get { return this.mNetworkShaper; }
         set { this.mNetworkShaper = value; }
      }
      /// <summary>
      /// The three hot-add and hot-remove flags are bool?, so null means unset and stays distinct
      /// from false.
      /// </summary>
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
      [global::QuabeVia.FilteredAsAttribute("memoryHotAddEnabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? MemoryHotAddEnabled {
         get { return this.mMemoryHotAddEnabled; }
         set { this.mMemoryHotAddEnabled = value; }
      }
      /// <summary>
      /// SwapPlacement is likewise a plain string, which nothing here checks against
      /// SwapPlacementType.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("swapPlacement")]
      [global::QuabeVia.OptionalAttribute()]
      public string SwapPlacement {
         get { return this.mSwapPlacement; }
         set { this.mSwapPlacement = value; }
      }
      /// <summary>
      /// DatastoreUrlPair is nested in ConfigInfo, so code elsewhere must name it
      /// ConfigInfo.DatastoreUrlPair. Both of its strings lack Optional and start as "".
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DatastoreUrlPair : global::Vmomi.DynamicData {
         /// <summary>
         /// This NewInstance also hides the base member; it builds through DataObject.New with the
         /// nested type and casts the result back to that type.
         /// </summary>
         public static new global::Vmomi.Vm.ConfigInfo.DatastoreUrlPair NewInstance() {
            return (global::Vmomi.Vm.ConfigInfo.DatastoreUrlPair)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.ConfigInfo.DatastoreUrlPair));
         }
         protected string mName = "";
         protected string mUrl = "";
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("url")]
         public string Url {
            get { return this.mUrl; }
            set { this.mUrl = value; }
         }
      }
      /// <summary>
      /// DatastoreUrlPairArray has the same typed wrapper shape as the other arrays. Its typed
      /// members forward to the base through an (object) cast, so each call binds to the untyped
      /// overload instead of recursing into itself.
      /// </summary>
      [System.Serializable]
      public class DatastoreUrlPairArray : global::QuabeVia.ArrayObject {
         public DatastoreUrlPairArray() {
         }
         public DatastoreUrlPairArray(int capacity) : base(capacity) {
         }
         public DatastoreUrlPairArray(global::Vmomi.Vm.ConfigInfo.DatastoreUrlPair[] c) : base(c) {
         }
         public static implicit operator DatastoreUrlPairArray(global::Vmomi.Vm.ConfigInfo.DatastoreUrlPair[] rhs) {
            return new DatastoreUrlPairArray(rhs);
         }
         /// <summary>
         /// The typed indexer is read-only, and its cast throws if the stored element is not a
         /// DatastoreUrlPair.
         /// </summary>
         public new global::Vmomi.Vm.ConfigInfo.DatastoreUrlPair this[int index] {
            get { return (global::Vmomi.Vm.ConfigInfo.DatastoreUrlPair)GetElement(index); }
         }
         public void Append(global::Vmomi.Vm.ConfigInfo.DatastoreUrlPair item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Vm.ConfigInfo.DatastoreUrlPair val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Vm.ConfigInfo.DatastoreUrlPair item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Declaration order gives vc the value 0, hostd 1 and external 2.
      /// </summary>
      public enum NpivWwnType {
         vc,
         hostd,
         external,
      }
      public enum SwapPlacementType {
         vmDirectory,
         hostLocal,
         @default,
         inherit,
      }
   }
}
