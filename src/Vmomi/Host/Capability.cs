// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Data record of host feature flags with no behaviour beyond its getters and setters. Each
   /// property reads and writes one field and carries the lower-camel name given in its FilteredAs
   /// attribute.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Capability : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.Capability NewInstance() {
         return (global::Vmomi.Host.Capability)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.Capability));
      }
      /// <summary>
      /// Plain bool fields start false, so a flag that was never set reads the same as a reported
      /// false.
      /// </summary>
      protected bool mBackgroundSnapshotsSupported;
      protected bool mCpuMemoryResourceConfigurationSupported;
      /// <summary>
      /// Nullable, so null means no value was given, distinct from both true and false. Only this
      /// flag and mServicePackageInfoSupported have that third state.
      /// </summary>
      protected bool? mFirewallIpRulesSupported;
      protected bool mIpmiSupported;
      protected bool mIscsiSupported;
      protected bool mLocalSwapDatastoreSupported;
      protected bool mMaintenanceModeSupported;
      protected bool mRebootSupported;
      protected bool mRecursiveResourcePoolsSupported;
      protected bool? mServicePackageInfoSupported;
      protected bool mShutdownSupported;
      protected bool mStandbySupported;
      /// <summary>
      /// An IntArray of VMFS major version numbers. It is null until set, while an empty array is a
      /// set value with no entries.
      /// </summary>
      protected global::QuabeVia.IntArray mSupportedVmfsMajorVersion;
      protected bool mVirtualExecUsageSupported;
      protected bool mVmDirectPathGen2Supported;
      /// <summary>
      /// The trailing underscore keeps this field and its property apart from the nested enum of
      /// nearly the same name. C# forbids a member sharing a nested type's name within one class;
      /// the FilteredAs name has no underscore.
      /// </summary>
      protected global::QuabeVia.StringArray mVmDirectPathGen2UnsupportedReason_;
      protected string mVmDirectPathGen2UnsupportedReasonExtended;
      protected bool mFtSupported;
      protected bool mVmfsDatastoreMountCapable;
      protected bool mVmotionSupported;
      protected bool mStorageVMotionSupported;
      [global::QuabeVia.FilteredAsAttribute("backgroundSnapshotsSupported")]
      public bool BackgroundSnapshotsSupported {
         get { return this.mBackgroundSnapshotsSupported; }
         set { this.mBackgroundSnapshotsSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("cpuMemoryResourceConfigurationSupported")]
      public bool CpuMemoryResourceConfigurationSupported {
         get { return this.mCpuMemoryResourceConfigurationSupported; }
         set { this.mCpuMemoryResourceConfigurationSupported = value; }
      }
      /// <summary>
      /// OptionalAttribute on a nullable property: leaving the value null is how a missing value is
      /// represented.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("firewallIpRulesSupported")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? FirewallIpRulesSupported {
         get { return this.mFirewallIpRulesSupported; }
         set { this.mFirewallIpRulesSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipmiSupported")]
      [global::QuabeVia.OptionalAttribute()]
      public bool IpmiSupported {
         get { return this.mIpmiSupported; }
         set { this.mIpmiSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("iscsiSupported")]
      public bool IscsiSupported {
         get { return this.mIscsiSupported; }
         set { this.mIscsiSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("localSwapDatastoreSupported")]
      public bool LocalSwapDatastoreSupported {
         get { return this.mLocalSwapDatastoreSupported; }
         set { this.mLocalSwapDatastoreSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("maintenanceModeSupported")]
      public bool MaintenanceModeSupported {
         get { return this.mMaintenanceModeSupported; }
         set { this.mMaintenanceModeSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("rebootSupported")]
      public bool RebootSupported {
         get { return this.mRebootSupported; }
         set { this.mRebootSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("recursiveResourcePoolsSupported")]
      public bool RecursiveResourcePoolsSupported {
         get { return this.mRecursiveResourcePoolsSupported; }
         set { this.mRecursiveResourcePoolsSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("servicePackageInfoSupported")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? ServicePackageInfoSupported {
         get { return this.mServicePackageInfoSupported; }
         set { this.mServicePackageInfoSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("shutdownSupported")]
      public bool ShutdownSupported {
         get { return this.mShutdownSupported; }
         set { this.mShutdownSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("standbySupported")]
      public bool StandbySupported {
         get { return this.mStandbySupported; }
         set { this.mStandbySupported = value; }
      }
      /// <summary>
      /// Reference-typed and optional, so it can simply be left null when there are no version
      /// numbers to report.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("supportedVmfsMajorVersion")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.IntArray SupportedVmfsMajorVersion {
         get { return this.mSupportedVmfsMajorVersion; }
         set { this.mSupportedVmfsMajorVersion = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("virtualExecUsageSupported")]
      public bool VirtualExecUsageSupported {
         get { return this.mVirtualExecUsageSupported; }
         set { this.mVirtualExecUsageSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmDirectPathGen2Supported")]
      public bool VmDirectPathGen2Supported {
         get { return this.mVmDirectPathGen2Supported; }
         set { this.mVmDirectPathGen2Supported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmDirectPathGen2UnsupportedReason")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray VmDirectPathGen2UnsupportedReason_ {
         get { return this.mVmDirectPathGen2UnsupportedReason_; }
         set { this.mVmDirectPathGen2UnsupportedReason_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmDirectPathGen2UnsupportedReasonExtended")]
      [global::QuabeVia.OptionalAttribute()]
      public string VmDirectPathGen2UnsupportedReasonExtended {
         get { return this.mVmDirectPathGen2UnsupportedReasonExtended; }
         set { this.mVmDirectPathGen2UnsupportedReasonExtended = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ftSupported")]
      [global::QuabeVia.OptionalAttribute()]
      public bool FtSupported {
         get { return this.mFtSupported; }
         set { this.mFtSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmfsDatastoreMountCapable")]
      [global::QuabeVia.OptionalAttribute()]
      public bool VmfsDatastoreMountCapable {
         get { return this.mVmfsDatastoreMountCapable; }
         set { this.mVmfsDatastoreMountCapable = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmotionSupported")]
      public bool VmotionSupported {
         get { return this.mVmotionSupported; }
         set { this.mVmotionSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("storageVMotionSupported")]
      public bool StorageVMotionSupported {
         get { return this.mStorageVMotionSupported; }
         set { this.mStorageVMotionSupported = value; }
      }
      /// <summary>
      /// The member names are lower-camel, unlike usual C# style, so ToString on a value yields
      /// exactly that casing, for example hostNptDisabled.
      /// </summary>
      public enum VmDirectPathGen2UnsupportedReason {
         hostNptDisabled,
         hostNptIncompatibleHardware,
         hostNptIncompatibleProduct,
      }
   }
}
