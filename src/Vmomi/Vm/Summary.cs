// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Summary : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the inherited static NewInstance with one typed for Summary: it asks DataObject.New
      /// for an object of this exact type and casts the result, so a result of another type would
      /// throw InvalidCastException at the cast instead of reaching the caller.
      /// </summary>
      public static new global::Vmomi.Vm.Summary NewInstance() {
         return (global::Vmomi.Vm.Summary)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Summary));
      }
      /// <summary>
      /// The fields are protected, so a subclass can write them directly and skip the property
      /// setters; each setter only stores its value, so both ways leave the same state.
      /// </summary>
      protected global::Vmomi.Vm.Summary.ConfigSummary mConfig;
      protected global::Vmomi.CustomFieldsManager.ValueArray mCustomValue;
      protected global::Vmomi.Vm.Summary.GuestSummary mGuest;
      /// <summary>
      /// OverallStatus is not nullable (QuickStats wraps the same type in Nullable, so it is a
      /// value type): a fresh Summary holds default(Status) here, and a reader cannot tell an unset
      /// status from that default member.
      /// </summary>
      protected global::Vmomi.ManagedEntity.Status mOverallStatus;
      /// <summary>
      /// The trailing underscore on this field and on the QuickStats_ property is needed because C#
      /// forbids a member named QuickStats beside the nested class QuickStats in the same type; the
      /// wire name stays quickStats through the attribute.
      /// </summary>
      protected global::Vmomi.Vm.Summary.QuickStats mQuickStats_;
      protected global::Vmomi.Vm.RuntimeInfo mRuntime;
      protected global::Vmomi.Vm.Summary.StorageSummary mStorage;
      protected global::Vmomi.VirtualMachine mVm;
      /// <summary>
      /// Config lacks the Optional attribute, yet its field starts null and nothing in this class
      /// fills it, so a new Summary, whether from NewInstance or the default constructor, returns
      /// null here until a caller sets it.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("config")]
      public global::Vmomi.Vm.Summary.ConfigSummary Config {
         get { return this.mConfig; }
         set { this.mConfig = value; }
      }
      /// <summary>
      /// The getter returns the stored ValueArray reference itself, so changes a caller makes to
      /// that array after setting it show up in every later read of CustomValue.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("customValue")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.CustomFieldsManager.ValueArray CustomValue {
         get { return this.mCustomValue; }
         set { this.mCustomValue = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("guest")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Summary.GuestSummary Guest {
         get { return this.mGuest; }
         set { this.mGuest = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("overallStatus")]
      public global::Vmomi.ManagedEntity.Status OverallStatus {
         get { return this.mOverallStatus; }
         set { this.mOverallStatus = value; }
      }
      /// <summary>
      /// Only the C# name differs; the FilteredAs attribute keeps quickStats, matching the name the
      /// other properties follow.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("quickStats")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Summary.QuickStats QuickStats_ {
         get { return this.mQuickStats_; }
         set { this.mQuickStats_ = value; }
      }
      /// <summary>
      /// Runtime has no Optional attribute but, like Config, starts null until a caller sets it.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("runtime")]
      public global::Vmomi.Vm.RuntimeInfo Runtime {
         get { return this.mRuntime; }
         set { this.mRuntime = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("storage")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Summary.StorageSummary Storage {
         get { return this.mStorage; }
         set { this.mStorage = value; }
      }
      /// <summary>
      /// The getter returns the stored VirtualMachine reference as set; this class does not look it
      /// up or check it.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("vm")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VirtualMachine Vm {
         get { return this.mVm; }
         set { this.mVm = value; }
      }
      /// <summary>
      /// Configuration part of the summary, built with the same NewInstance and plain-field
      /// pattern; its numeric and bool members are nullable where they are optional, so a missing
      /// value (null) stays distinct from 0 or false.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigSummary : global::Vmomi.DynamicData {
         /// <summary>
         /// The new modifier hides the inherited NewInstance so that ConfigSummary.NewInstance()
         /// returns a ConfigSummary, casting the object DataObject.New makes for this nested type.
         /// </summary>
         public static new global::Vmomi.Vm.Summary.ConfigSummary NewInstance() {
            return (global::Vmomi.Vm.Summary.ConfigSummary)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Summary.ConfigSummary));
         }
         protected string mAnnotation;
         protected global::Vmomi.Vm.FaultToleranceConfigInfo mFtInfo;
         protected string mGuestFullName;
         /// <summary>
         /// A bool? has three states: null when the value was never set, otherwise true or false.
         /// </summary>
         protected bool? mInstallBootRequired;
         /// <summary>
         /// Memory figures here are int?, so nothing above int.MaxValue (2,147,483,647) can be
         /// held; QuickStats uses long? for its two wider figures.
         /// </summary>
         protected int? mMemoryReservation;
         protected int? mMemorySizeMB;
         /// <summary>
         /// Name and VmPathName, the only strings in this class without the Optional attribute,
         /// start as "" so a new object reads an empty string rather than null; the setters still
         /// accept null, which then replaces it.
         /// </summary>
         protected string mName = "";
         protected int? mNumCpu;
         protected int? mNumEthernetCards;
         protected global::Vmomi.VApp.ProductInfo mProduct;
         /// <summary>
         /// Template is a plain bool: unset reads as false, and unlike InstallBootRequired there is
         /// no null to mark the value as missing.
         /// </summary>
         protected bool mTemplate;
         protected string mUuid;
         protected string mVmPathName = "";
         [global::QuabeVia.FilteredAsAttribute("annotation")]
         [global::QuabeVia.OptionalAttribute()]
         public string Annotation {
            get { return this.mAnnotation; }
            set { this.mAnnotation = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ftInfo")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Vm.FaultToleranceConfigInfo FtInfo {
            get { return this.mFtInfo; }
            set { this.mFtInfo = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("guestFullName")]
         [global::QuabeVia.OptionalAttribute()]
         public string GuestFullName {
            get { return this.mGuestFullName; }
            set { this.mGuestFullName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("installBootRequired")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? InstallBootRequired {
            get { return this.mInstallBootRequired; }
            set { this.mInstallBootRequired = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("memoryReservation")]
         [global::QuabeVia.OptionalAttribute()]
         public int? MemoryReservation {
            get { return this.mMemoryReservation; }
            set { this.mMemoryReservation = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("memorySizeMB")]
         [global::QuabeVia.OptionalAttribute()]
         public int? MemorySizeMB {
            get { return this.mMemorySizeMB; }
            set { this.mMemorySizeMB = value; }
         }
         /// <summary>
         /// Name is the one identifier in this part without the Optional attribute; because its
         /// field starts as "", a check for a missing name must test for the empty string as well
         /// as null.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("numCpu")]
         [global::QuabeVia.OptionalAttribute()]
         public int? NumCpu {
            get { return this.mNumCpu; }
            set { this.mNumCpu = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("numEthernetCards")]
         [global::QuabeVia.OptionalAttribute()]
         public int? NumEthernetCards {
            get { return this.mNumEthernetCards; }
            set { this.mNumEthernetCards = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("product")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.VApp.ProductInfo Product {
            get { return this.mProduct; }
            set { this.mProduct = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("template")]
         public bool Template {
            get { return this.mTemplate; }
            set { this.mTemplate = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("uuid")]
         [global::QuabeVia.OptionalAttribute()]
         public string Uuid {
            get { return this.mUuid; }
            set { this.mUuid = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vmPathName")]
         public string VmPathName {
            get { return this.mVmPathName; }
            set { this.mVmPathName = value; }
         }
      }
      /// <summary>
      /// Guest part of the summary: every member is optional and nullable, so any of them may read
      /// null on an object that was filled only in part.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class GuestSummary : global::Vmomi.DynamicData {
         /// <summary>
         /// Same NewInstance pattern, typed for GuestSummary.
         /// </summary>
         public static new global::Vmomi.Vm.Summary.GuestSummary NewInstance() {
            return (global::Vmomi.Vm.Summary.GuestSummary)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Summary.GuestSummary));
         }
         protected string mGuestFullName;
         protected string mHostName;
         protected string mIpAddress;
         /// <summary>
         /// ToolsRunningStatus and ToolsVersionStatus2 are plain strings, so no set of allowed
         /// values is enforced when they are set.
         /// </summary>
         protected string mToolsRunningStatus;
         /// <summary>
         /// ToolsStatus wraps the value type GuestInfo.ToolsStatus in Nullable, so an unreported
         /// status reads null instead of that type's default member.
         /// </summary>
         protected global::Vmomi.Vm.GuestInfo.ToolsStatus? mToolsStatus;
         protected string mToolsVersionStatus2;
         [global::QuabeVia.FilteredAsAttribute("guestFullName")]
         [global::QuabeVia.OptionalAttribute()]
         public string GuestFullName {
            get { return this.mGuestFullName; }
            set { this.mGuestFullName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("hostName")]
         [global::QuabeVia.OptionalAttribute()]
         public string HostName {
            get { return this.mHostName; }
            set { this.mHostName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipAddress")]
         [global::QuabeVia.OptionalAttribute()]
         public string IpAddress {
            get { return this.mIpAddress; }
            set { this.mIpAddress = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("toolsRunningStatus")]
         [global::QuabeVia.OptionalAttribute()]
         public string ToolsRunningStatus {
            get { return this.mToolsRunningStatus; }
            set { this.mToolsRunningStatus = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("toolsStatus")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Vm.GuestInfo.ToolsStatus? ToolsStatus {
            get { return this.mToolsStatus; }
            set { this.mToolsStatus = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("toolsVersionStatus2")]
         [global::QuabeVia.OptionalAttribute()]
         public string ToolsVersionStatus2 {
            get { return this.mToolsVersionStatus2; }
            set { this.mToolsVersionStatus2 = value; }
         }
      }
      /// <summary>
      /// Quick statistics: every figure is nullable and optional, so a reader must check HasValue
      /// first; a statistic left out stays null, not 0, and averaging or summing code has to skip
      /// it.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class QuickStats : global::Vmomi.DynamicData {
         /// <summary>
         /// Same NewInstance pattern, typed for the nested QuickStats class, so callers get a
         /// QuickStats without casting DataObject.New's result themselves.
         /// </summary>
         public static new global::Vmomi.Vm.Summary.QuickStats NewInstance() {
            return (global::Vmomi.Vm.Summary.QuickStats)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Summary.QuickStats));
         }
         protected int? mBalloonedMemory;
         /// <summary>
         /// CompressedMemory and FtSecondaryLatency are long? while the others are int?; a figure
         /// above 2,147,483,647 fits only in these two.
         /// </summary>
         protected long? mCompressedMemory;
         protected int? mConsumedOverheadMemory;
         protected int? mDistributedCpuEntitlement;
         protected int? mDistributedMemoryEntitlement;
         /// <summary>
         /// Unlike Summary.OverallStatus, this status is nullable, so an absent fault tolerance
         /// latency status reads null rather than default(Status).
         /// </summary>
         protected global::Vmomi.ManagedEntity.Status? mFtLatencyStatus;
         protected int? mFtLogBandwidth;
         protected long? mFtSecondaryLatency;
         protected int? mGuestMemoryUsage;
         protected int? mHostMemoryUsage;
         protected int? mOverallCpuDemand;
         protected int? mOverallCpuUsage;
         protected int? mPrivateMemory;
         protected int? mSharedMemory;
         protected int? mStaticCpuEntitlement;
         protected int? mStaticMemoryEntitlement;
         protected int? mSwappedMemory;
         protected int? mUptimeSeconds;
         [global::QuabeVia.FilteredAsAttribute("balloonedMemory")]
         [global::QuabeVia.OptionalAttribute()]
         public int? BalloonedMemory {
            get { return this.mBalloonedMemory; }
            set { this.mBalloonedMemory = value; }
         }
         /// <summary>
         /// The getter returns null when no compressed memory figure was set, not 0.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("compressedMemory")]
         [global::QuabeVia.OptionalAttribute()]
         public long? CompressedMemory {
            get { return this.mCompressedMemory; }
            set { this.mCompressedMemory = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("consumedOverheadMemory")]
         [global::QuabeVia.OptionalAttribute()]
         public int? ConsumedOverheadMemory {
            get { return this.mConsumedOverheadMemory; }
            set { this.mConsumedOverheadMemory = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("distributedCpuEntitlement")]
         [global::QuabeVia.OptionalAttribute()]
         public int? DistributedCpuEntitlement {
            get { return this.mDistributedCpuEntitlement; }
            set { this.mDistributedCpuEntitlement = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("distributedMemoryEntitlement")]
         [global::QuabeVia.OptionalAttribute()]
         public int? DistributedMemoryEntitlement {
            get { return this.mDistributedMemoryEntitlement; }
            set { this.mDistributedMemoryEntitlement = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ftLatencyStatus")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.ManagedEntity.Status? FtLatencyStatus {
            get { return this.mFtLatencyStatus; }
            set { this.mFtLatencyStatus = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ftLogBandwidth")]
         [global::QuabeVia.OptionalAttribute()]
         public int? FtLogBandwidth {
            get { return this.mFtLogBandwidth; }
            set { this.mFtLogBandwidth = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ftSecondaryLatency")]
         [global::QuabeVia.OptionalAttribute()]
         public long? FtSecondaryLatency {
            get { return this.mFtSecondaryLatency; }
            set { this.mFtSecondaryLatency = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("guestMemoryUsage")]
         [global::QuabeVia.OptionalAttribute()]
         public int? GuestMemoryUsage {
            get { return this.mGuestMemoryUsage; }
            set { this.mGuestMemoryUsage = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("hostMemoryUsage")]
         [global::QuabeVia.OptionalAttribute()]
         public int? HostMemoryUsage {
            get { return this.mHostMemoryUsage; }
            set { this.mHostMemoryUsage = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("overallCpuDemand")]
         [global::QuabeVia.OptionalAttribute()]
         public int? OverallCpuDemand {
            get { return this.mOverallCpuDemand; }
            set { this.mOverallCpuDemand = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("overallCpuUsage")]
         [global::QuabeVia.OptionalAttribute()]
         public int? OverallCpuUsage {
            get { return this.mOverallCpuUsage; }
            set { this.mOverallCpuUsage = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("privateMemory")]
         [global::QuabeVia.OptionalAttribute()]
         public int? PrivateMemory {
            get { return this.mPrivateMemory; }
            set { this.mPrivateMemory = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("sharedMemory")]
         [global::QuabeVia.OptionalAttribute()]
         public int? SharedMemory {
            get { return this.mSharedMemory; }
            set { this.mSharedMemory = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("staticCpuEntitlement")]
         [global::QuabeVia.OptionalAttribute()]
         public int? StaticCpuEntitlement {
            get { return this.mStaticCpuEntitlement; }
            set { this.mStaticCpuEntitlement = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("staticMemoryEntitlement")]
         [global::QuabeVia.OptionalAttribute()]
         public int? StaticMemoryEntitlement {
            get { return this.mStaticMemoryEntitlement; }
            set { this.mStaticMemoryEntitlement = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("swappedMemory")]
         [global::QuabeVia.OptionalAttribute()]
         public int? SwappedMemory {
            get { return this.mSwappedMemory; }
            set { this.mSwappedMemory = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("uptimeSeconds")]
         [global::QuabeVia.OptionalAttribute()]
         public int? UptimeSeconds {
            get { return this.mUptimeSeconds; }
            set { this.mUptimeSeconds = value; }
         }
      }
      /// <summary>
      /// Storage part of the summary: unlike the other parts, all four members are non-nullable and
      /// none is marked optional, so a new object holds 0 in Committed, Uncommitted and Unshared
      /// and DateTime.MinValue in Timestamp.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class StorageSummary : global::Vmomi.DynamicData {
         /// <summary>
         /// Same NewInstance pattern as the other nested parts, typed for StorageSummary.
         /// </summary>
         public static new global::Vmomi.Vm.Summary.StorageSummary NewInstance() {
            return (global::Vmomi.Vm.Summary.StorageSummary)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Summary.StorageSummary));
         }
         /// <summary>
         /// Being plain long, these figures cannot mark a missing value: 0 means either a reported
         /// zero or a field never set.
         /// </summary>
         protected long mCommitted;
         /// <summary>
         /// The DateTime is stored as given; this class neither sets its Kind nor converts it, so
         /// any UTC or local handling is up to the code that fills or reads it.
         /// </summary>
         protected System.DateTime mTimestamp;
         protected long mUncommitted;
         protected long mUnshared;
         [global::QuabeVia.FilteredAsAttribute("committed")]
         public long Committed {
            get { return this.mCommitted; }
            set { this.mCommitted = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("timestamp")]
         public System.DateTime Timestamp {
            get { return this.mTimestamp; }
            set { this.mTimestamp = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("uncommitted")]
         public long Uncommitted {
            get { return this.mUncommitted; }
            set { this.mUncommitted = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("unshared")]
         public long Unshared {
            get { return this.mUnshared; }
            set { this.mUnshared = value; }
         }
      }
   }
   /// <summary>
   /// Typed wrapper over ArrayObject for Summary elements: the constructors pass straight to the
   /// base, and the members below cast between Summary and object so callers need no casts of their
   /// own.
   /// </summary>
   [System.Serializable]
   public class SummaryArray : global::QuabeVia.ArrayObject {
      /// <summary>
      /// Starts empty; elements come through Append or Insert.
      /// </summary>
      public SummaryArray() {
      }
      /// <summary>
      /// Passes the capacity to the base; it sets no elements, so the array still starts empty.
      /// </summary>
      public SummaryArray(int capacity) : base(capacity) {
      }
      public SummaryArray(global::Vmomi.Vm.Summary[] c) : base(c) {
      }
      /// <summary>
      /// Lets a Summary[] be used wherever a SummaryArray is expected; each conversion builds a new
      /// wrapper through the array constructor, so converting the same array twice gives two
      /// distinct SummaryArray objects.
      /// </summary>
      public static implicit operator SummaryArray(global::Vmomi.Vm.Summary[] rhs) {
         return new SummaryArray(rhs);
      }
      /// <summary>
      /// Hides the base indexer with a read-only one typed as Summary: it casts what GetElement
      /// returns, so a null element reads as null and an element of another type throws
      /// InvalidCastException; this typed indexer has no setter.
      /// </summary>
      public new global::Vmomi.Vm.Summary this[int index] {
         get { return (global::Vmomi.Vm.Summary)GetElement(index); }
      }
      /// <summary>
      /// The cast to object makes the call bind to the base Append(object); without it, overload
      /// resolution would pick this Summary overload again and the method would call itself until
      /// the stack overflows.
      /// </summary>
      public void Append(global::Vmomi.Vm.Summary item) {
         Append((object)item);
      }
      /// <summary>
      /// Same cast as in Append, for the same reason; what happens for an index out of range is
      /// decided by the base Insert(int, object).
      /// </summary>
      public void Insert(int index, global::Vmomi.Vm.Summary val) {
         Insert(index, (object)val);
      }
      /// <summary>
      /// Same cast as in Append, for the same reason; what happens when item is not in the array is
      /// decided by the base Remove(object).
      /// </summary>
      public void Remove(global::Vmomi.Vm.Summary item) {
         Remove((object)item);
      }
   }
}
