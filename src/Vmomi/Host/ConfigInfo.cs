// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Data record describing a host's configuration as a set of references to other data records.
   /// It only stores what it is given and never builds or checks those values.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ConfigInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.ConfigInfo NewInstance() {
         return (global::Vmomi.Host.ConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ConfigInfo));
      }
      /// <summary>
      /// Nullable bool: null when no value was supplied, which is distinct from false.
      /// </summary>
      protected bool? mAdminDisabled;
      protected global::Vmomi.Host.AuthenticationManagerInfo mAuthenticationManagerInfo;
      protected string mDatastorePrincipal;
      protected global::Vmomi.Host.DateTimeInfo mDateTimeInfo;
      protected global::Vmomi.Host.FileSystemVolumeInfo mFileSystemVolume;
      protected global::Vmomi.Host.FlagInfo mFlags;
      protected global::Vmomi.Host.StorageDeviceInfo mStorageDevice;
      protected global::Vmomi.Host.IpmiInfo mIpmi;
      protected global::Vmomi.Datastore mLocalSwapDatastore;
      protected global::Vmomi.Host.NetworkInfo mNetwork;
      /// <summary>
      /// Array wrapper that is null when absent. An empty PciPassthruInfoArray is a distinct value
      /// that has been set.
      /// </summary>
      protected global::Vmomi.Host.PciPassthruInfoArray mPciPassthruInfo;
      protected global::Vmomi.AboutInfo mProduct;
      /// <summary>
      /// The type is nested in CpuSchedulerSystem, the same class that ConfigManager.CpuScheduler
      /// returns.
      /// </summary>
      protected global::Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo mHyperThread;
      [global::QuabeVia.FilteredAsAttribute("adminDisabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? AdminDisabled {
         get { return this.mAdminDisabled; }
         set { this.mAdminDisabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("authenticationManagerInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.AuthenticationManagerInfo AuthenticationManagerInfo {
         get { return this.mAuthenticationManagerInfo; }
         set { this.mAuthenticationManagerInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("datastorePrincipal")]
      [global::QuabeVia.OptionalAttribute()]
      public string DatastorePrincipal {
         get { return this.mDatastorePrincipal; }
         set { this.mDatastorePrincipal = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dateTimeInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.DateTimeInfo DateTimeInfo {
         get { return this.mDateTimeInfo; }
         set { this.mDateTimeInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("fileSystemVolume")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.FileSystemVolumeInfo FileSystemVolume {
         get { return this.mFileSystemVolume; }
         set { this.mFileSystemVolume = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("flags")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.FlagInfo Flags {
         get { return this.mFlags; }
         set { this.mFlags = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("storageDevice")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.StorageDeviceInfo StorageDevice {
         get { return this.mStorageDevice; }
         set { this.mStorageDevice = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipmi")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.IpmiInfo Ipmi {
         get { return this.mIpmi; }
         set { this.mIpmi = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("localSwapDatastore")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Datastore LocalSwapDatastore {
         get { return this.mLocalSwapDatastore; }
         set { this.mLocalSwapDatastore = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("network")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.NetworkInfo Network {
         get { return this.mNetwork; }
         set { this.mNetwork = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("pciPassthruInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PciPassthruInfoArray PciPassthruInfo {
         get { return this.mPciPassthruInfo; }
         set { this.mPciPassthruInfo = value; }
      }
      /// <summary>
      /// Product is the only property in ConfigInfo without OptionalAttribute. The setter doesn't
      /// enforce that, though: null is stored like any other value.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("product")]
      public global::Vmomi.AboutInfo Product {
         get { return this.mProduct; }
         set { this.mProduct = value; }
      }
      /// <summary>
      /// Like every other getter and setter here, this one reads or replaces the field directly,
      /// with no copy and no validation.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("hyperThread")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo HyperThread {
         get { return this.mHyperThread; }
         set { this.mHyperThread = value; }
      }
   }
}
