// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// A data record, not a managed object: each property holds the handle for one host subsystem.
   /// Callers read a handle here and then invoke methods on it, such as
   /// BootDeviceSystem.QueryBootDevices or CacheConfigurationManager.ConfigureCache.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ConfigManager : global::Vmomi.DynamicData {
      /// <summary>
      /// Built through DataObject.New with this exact type. No field below has an initialiser.
      /// </summary>
      public static new global::Vmomi.Host.ConfigManager NewInstance() {
         return (global::Vmomi.Host.ConfigManager)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ConfigManager));
      }
      /// <summary>
      /// Every field is a reference and every property is optional, so any handle that was never
      /// filled in stays null; check for null before calling through it, or a
      /// NullReferenceException follows. AdvancedOption comes from the Vmomi.Option namespace
      /// rather than Vmomi.Host.
      /// </summary>
      protected global::Vmomi.Option.OptionManager mAdvancedOption;
      protected global::Vmomi.Host.AuthenticationManager mAuthenticationManager;
      protected global::Vmomi.Host.AutoStartManager mAutoStartManager;
      /// <summary>
      /// This handle exposes GetCacheConfigurationInfo and ConfigureCache, the latter returning a
      /// Task.
      /// </summary>
      protected global::Vmomi.Host.CacheConfigurationManager mCacheConfigurationManager;
      protected global::Vmomi.Host.CpuSchedulerSystem mCpuScheduler;
      protected global::Vmomi.Host.DatastoreSystem mDatastoreSystem;
      protected global::Vmomi.Host.DateTimeSystem mDateTimeSystem;
      protected global::Vmomi.Host.DiagnosticSystem mDiagnosticSystem;
      protected global::Vmomi.Host.EsxAgentHostManager mEsxAgentHostManager;
      protected global::Vmomi.Host.FirewallSystem mFirewallSystem;
      protected global::Vmomi.Host.HealthStatusSystem mHealthStatusSystem;
      protected global::Vmomi.Host.ImageConfigManager mImageConfigManager;
      /// <summary>
      /// This handle is the one on which QueryBootDevices and UpdateBootDevice are invoked.
      /// </summary>
      protected global::Vmomi.Host.BootDeviceSystem mBootDeviceSystem;
      protected global::Vmomi.Host.IscsiManager mIscsiManager;
      /// <summary>
      /// The names differ from the type: property MemoryManager holds a MemoryManagerSystem and
      /// carries the name memoryManager, so searching by type name won't find it.
      /// </summary>
      protected global::Vmomi.Host.MemoryManagerSystem mMemoryManager;
      protected global::Vmomi.Host.NetworkSystem mNetworkSystem;
      protected global::Vmomi.Host.PciPassthruSystem mPciPassthruSystem;
      protected global::Vmomi.Host.PowerSystem mPowerSystem;
      protected global::Vmomi.Host.ServiceSystem mServiceSystem;
      protected global::Vmomi.Host.StorageSystem mStorageSystem;
      protected global::Vmomi.Host.VirtualNicManager mVirtualNicManager;
      /// <summary>
      /// Property VmotionSystem holds type VMotionSystem. Only the letter case differs, and the
      /// FilteredAs name is vmotionSystem.
      /// </summary>
      protected global::Vmomi.Host.VMotionSystem mVmotionSystem;
      [global::QuabeVia.FilteredAsAttribute("advancedOption")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.OptionManager AdvancedOption {
         get { return this.mAdvancedOption; }
         set { this.mAdvancedOption = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("authenticationManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.AuthenticationManager AuthenticationManager {
         get { return this.mAuthenticationManager; }
         set { this.mAuthenticationManager = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("autoStartManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.AutoStartManager AutoStartManager {
         get { return this.mAutoStartManager; }
         set { this.mAutoStartManager = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("cacheConfigurationManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.CacheConfigurationManager CacheConfigurationManager {
         get { return this.mCacheConfigurationManager; }
         set { this.mCacheConfigurationManager = value; }
      }
      /// <summary>
      /// Returns a CpuSchedulerSystem, the class that also nests the HyperThreadScheduleInfo type
      /// used by ConfigInfo.HyperThread.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("cpuScheduler")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.CpuSchedulerSystem CpuScheduler {
         get { return this.mCpuScheduler; }
         set { this.mCpuScheduler = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("datastoreSystem")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.DatastoreSystem DatastoreSystem {
         get { return this.mDatastoreSystem; }
         set { this.mDatastoreSystem = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dateTimeSystem")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.DateTimeSystem DateTimeSystem {
         get { return this.mDateTimeSystem; }
         set { this.mDateTimeSystem = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("diagnosticSystem")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.DiagnosticSystem DiagnosticSystem {
         get { return this.mDiagnosticSystem; }
         set { this.mDiagnosticSystem = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("esxAgentHostManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.EsxAgentHostManager EsxAgentHostManager {
         get { return this.mEsxAgentHostManager; }
         set { this.mEsxAgentHostManager = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("firewallSystem")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.FirewallSystem FirewallSystem {
         get { return this.mFirewallSystem; }
         set { this.mFirewallSystem = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("healthStatusSystem")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.HealthStatusSystem HealthStatusSystem {
         get { return this.mHealthStatusSystem; }
         set { this.mHealthStatusSystem = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("imageConfigManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.ImageConfigManager ImageConfigManager {
         get { return this.mImageConfigManager; }
         set { this.mImageConfigManager = value; }
      }
      /// <summary>
      /// The getter only returns the stored reference. Work happens when a caller invokes
      /// BootDeviceSystem's methods, which go through InvokeMethod.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("bootDeviceSystem")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.BootDeviceSystem BootDeviceSystem {
         get { return this.mBootDeviceSystem; }
         set { this.mBootDeviceSystem = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("iscsiManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.IscsiManager IscsiManager {
         get { return this.mIscsiManager; }
         set { this.mIscsiManager = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("memoryManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.MemoryManagerSystem MemoryManager {
         get { return this.mMemoryManager; }
         set { this.mMemoryManager = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("networkSystem")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.NetworkSystem NetworkSystem {
         get { return this.mNetworkSystem; }
         set { this.mNetworkSystem = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("pciPassthruSystem")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PciPassthruSystem PciPassthruSystem {
         get { return this.mPciPassthruSystem; }
         set { this.mPciPassthruSystem = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("powerSystem")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PowerSystem PowerSystem {
         get { return this.mPowerSystem; }
         set { this.mPowerSystem = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("serviceSystem")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.ServiceSystem ServiceSystem {
         get { return this.mServiceSystem; }
         set { this.mServiceSystem = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("storageSystem")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.StorageSystem StorageSystem {
         get { return this.mStorageSystem; }
         set { this.mStorageSystem = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("virtualNicManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.VirtualNicManager VirtualNicManager {
         get { return this.mVirtualNicManager; }
         set { this.mVirtualNicManager = value; }
      }
      /// <summary>
      /// Like every setter here, this one replaces the reference with no check, so assigning null
      /// clears the handle.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("vmotionSystem")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.VMotionSystem VmotionSystem {
         get { return this.mVmotionSystem; }
         set { this.mVmotionSystem = value; }
      }
   }
}
