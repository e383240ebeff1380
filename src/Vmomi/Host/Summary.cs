// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Summary is a plain data holder. Each public property reads and writes its protected backing
   /// field directly, with no validation, copying or change notification, so whatever is assigned,
   /// including null, comes back unchanged. The nested HardwareSummary, QuickStats and
   /// ConfigSummary types follow the same pattern and are reached through Hardware, QuickStats_ and
   /// Config.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Summary : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance with new, so calling it on Summary returns a Summary rather
      /// than the base type. The explicit cast throws InvalidCastException if DataObject.New
      /// returns an object of any other type.
      /// </summary>
      public static new global::Vmomi.Host.Summary NewInstance() {
         return (global::Vmomi.Host.Summary)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.Summary));
      }
      /// <summary>
      /// Reference-typed fields start as null and value-typed ones at their type's default, so a
      /// fresh instance reports false for RebootRequired and the default Status value for
      /// OverallStatus until they are set.
      /// </summary>
      protected global::Vmomi.HostSystem mHost;
      protected global::Vmomi.Host.Summary.HardwareSummary mHardware;
      protected global::Vmomi.Host.RuntimeInfo mRuntime;
      /// <summary>
      /// The trailing underscore is needed because C# forbids a member from sharing its name with a
      /// nested type of the same class, and QuickStats is such a nested type; Hardware and Config
      /// avoid the clash by using different names.
      /// </summary>
      protected global::Vmomi.Host.Summary.QuickStats mQuickStats_;
      protected global::Vmomi.ManagedEntity.Status mOverallStatus;
      protected global::Vmomi.Host.Summary.ConfigSummary mConfig;
      protected global::Vmomi.CustomFieldsManager.ValueArray mCustomValue;
      /// <summary>
      /// Unlike the string fields in the nested types, this one has no "" initializer, so an unset
      /// ManagementServerIp reads as null, not as an empty string.
      /// </summary>
      protected string mManagementServerIp;
      protected bool mRebootRequired;
      [global::QuabeVia.FilteredAsAttribute("host")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.HostSystem Host {
         get { return this.mHost; }
         set { this.mHost = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("hardware")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.Summary.HardwareSummary Hardware {
         get { return this.mHardware; }
         set { this.mHardware = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("runtime")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.RuntimeInfo Runtime {
         get { return this.mRuntime; }
         set { this.mRuntime = value; }
      }
      /// <summary>
      /// QuickStats_, OverallStatus, Config and RebootRequired carry no OptionalAttribute, unlike
      /// the other five Summary properties. Even so, the setters of the two reference-typed ones
      /// still accept null.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("quickStats")]
      public global::Vmomi.Host.Summary.QuickStats QuickStats_ {
         get { return this.mQuickStats_; }
         set { this.mQuickStats_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("overallStatus")]
      public global::Vmomi.ManagedEntity.Status OverallStatus {
         get { return this.mOverallStatus; }
         set { this.mOverallStatus = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("config")]
      public global::Vmomi.Host.Summary.ConfigSummary Config {
         get { return this.mConfig; }
         set { this.mConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("customValue")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.CustomFieldsManager.ValueArray CustomValue {
         get { return this.mCustomValue; }
         set { this.mCustomValue = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("managementServerIp")]
      [global::QuabeVia.OptionalAttribute()]
      public string ManagementServerIp {
         get { return this.mManagementServerIp; }
         set { this.mManagementServerIp = value; }
      }
      /// <summary>
      /// As a plain bool, RebootRequired cannot express an unknown state: false is both the default
      /// and a real answer.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("rebootRequired")]
      public bool RebootRequired {
         get { return this.mRebootRequired; }
         set { this.mRebootRequired = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class HardwareSummary : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.Summary.HardwareSummary NewInstance() {
            return (global::Vmomi.Host.Summary.HardwareSummary)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.Summary.HardwareSummary));
         }
         /// <summary>
         /// Vendor, Model and CpuModel start as "", so a fresh instance never yields null for them,
         /// though the setters still accept null.
         /// </summary>
         protected string mVendor = "";
         protected string mModel = "";
         protected global::Vmomi.Host.SystemIdentificationInfoArray mOtherIdentifyingInfo;
         /// <summary>
         /// MemorySize is a long, so values beyond int range fit, for example 68719476736, which is
         /// 64 × 2^30.
         /// </summary>
         protected long mMemorySize;
         protected string mCpuModel = "";
         /// <summary>
         /// CpuMhz is an int while the three CPU counts below are short, so a count above 32767
         /// cannot be stored. For example, assigning 40000 needs an explicit cast, which wraps to
         /// -25536 in an unchecked context and throws OverflowException in a checked one.
         /// </summary>
         protected int mCpuMhz;
         protected short mNumCpuPkgs;
         protected short mNumCpuCores;
         protected short mNumCpuThreads;
         protected int mNumNics;
         [global::QuabeVia.FilteredAsAttribute("vendor")]
         public string Vendor {
            get { return this.mVendor; }
            set { this.mVendor = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("model")]
         public string Model {
            get { return this.mModel; }
            set { this.mModel = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("otherIdentifyingInfo")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.SystemIdentificationInfoArray OtherIdentifyingInfo {
            get { return this.mOtherIdentifyingInfo; }
            set { this.mOtherIdentifyingInfo = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("memorySize")]
         public long MemorySize {
            get { return this.mMemorySize; }
            set { this.mMemorySize = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("cpuModel")]
         public string CpuModel {
            get { return this.mCpuModel; }
            set { this.mCpuModel = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("cpuMhz")]
         public int CpuMhz {
            get { return this.mCpuMhz; }
            set { this.mCpuMhz = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("numCpuPkgs")]
         public short NumCpuPkgs {
            get { return this.mNumCpuPkgs; }
            set { this.mNumCpuPkgs = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("numCpuCores")]
         public short NumCpuCores {
            get { return this.mNumCpuCores; }
            set { this.mNumCpuCores = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("numCpuThreads")]
         public short NumCpuThreads {
            get { return this.mNumCpuThreads; }
            set { this.mNumCpuThreads = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("numNics")]
         public int NumNics {
            get { return this.mNumNics; }
            set { this.mNumNics = value; }
         }
      }
      /// <summary>
      /// All five QuickStats fields are nullable ints marked optional, so null tells a value that
      /// was never set apart from a real zero.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class QuickStats : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.Summary.QuickStats NewInstance() {
            return (global::Vmomi.Host.Summary.QuickStats)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.Summary.QuickStats));
         }
         protected int? mOverallCpuUsage;
         protected int? mOverallMemoryUsage;
         protected int? mDistributedCpuFairness;
         protected int? mDistributedMemoryFairness;
         protected int? mUptime;
         [global::QuabeVia.FilteredAsAttribute("overallCpuUsage")]
         [global::QuabeVia.OptionalAttribute()]
         public int? OverallCpuUsage {
            get { return this.mOverallCpuUsage; }
            set { this.mOverallCpuUsage = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("overallMemoryUsage")]
         [global::QuabeVia.OptionalAttribute()]
         public int? OverallMemoryUsage {
            get { return this.mOverallMemoryUsage; }
            set { this.mOverallMemoryUsage = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("distributedCpuFairness")]
         [global::QuabeVia.OptionalAttribute()]
         public int? DistributedCpuFairness {
            get { return this.mDistributedCpuFairness; }
            set { this.mDistributedCpuFairness = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("distributedMemoryFairness")]
         [global::QuabeVia.OptionalAttribute()]
         public int? DistributedMemoryFairness {
            get { return this.mDistributedMemoryFairness; }
            set { this.mDistributedMemoryFairness = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("uptime")]
         [global::QuabeVia.OptionalAttribute()]
         public int? Uptime {
            get { return this.mUptime; }
            set { this.mUptime = value; }
         }
      }
      /// <summary>
      /// In ConfigSummary, Name starts as "" while SslThumbprint starts as null. VmotionEnabled is
      /// a plain bool that defaults to false, and Name and VmotionEnabled are the only members
      /// without OptionalAttribute.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigSummary : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.Summary.ConfigSummary NewInstance() {
            return (global::Vmomi.Host.Summary.ConfigSummary)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.Summary.ConfigSummary));
         }
         protected string mName = "";
         protected global::Vmomi.AboutInfo mProduct;
         protected bool mVmotionEnabled;
         /// <summary>
         /// AgentVmDatastore and AgentVmNetwork store whatever Datastore and Network references are
         /// assigned, and their getters return those same references.
         /// </summary>
         protected global::Vmomi.Datastore mAgentVmDatastore;
         protected global::Vmomi.Network mAgentVmNetwork;
         protected string mSslThumbprint;
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("product")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.AboutInfo Product {
            get { return this.mProduct; }
            set { this.mProduct = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vmotionEnabled")]
         public bool VmotionEnabled {
            get { return this.mVmotionEnabled; }
            set { this.mVmotionEnabled = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("agentVmDatastore")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Datastore AgentVmDatastore {
            get { return this.mAgentVmDatastore; }
            set { this.mAgentVmDatastore = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("agentVmNetwork")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Network AgentVmNetwork {
            get { return this.mAgentVmNetwork; }
            set { this.mAgentVmNetwork = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("sslThumbprint")]
         [global::QuabeVia.OptionalAttribute()]
         public string SslThumbprint {
            get { return this.mSslThumbprint; }
            set { this.mSslThumbprint = value; }
         }
      }
   }
}
