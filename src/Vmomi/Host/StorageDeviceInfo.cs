// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StorageDeviceInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.StorageDeviceInfo NewInstance() {
         return (global::Vmomi.Host.StorageDeviceInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.StorageDeviceInfo));
      }
      protected global::Vmomi.Host.HostBusAdapterArray mHostBusAdapter;
      /// <summary>
      /// Because ScsiDisk derives from ScsiLun, this array may hold ScsiDisk objects too; test the
      /// elements with is ScsiDisk to read the disk fields.
      /// </summary>
      protected global::Vmomi.Host.ScsiLunArray mScsiLun;
      /// <summary>
      /// ScsiTopology.Adapter is itself optional, so reaching the interfaces needs two null checks:
      /// one on this field and one on its Adapter.
      /// </summary>
      protected global::Vmomi.Host.ScsiTopology mScsiTopology;
      protected global::Vmomi.Host.MultipathInfo mMultipathInfo;
      protected global::Vmomi.Host.PlugStoreTopology mPlugStoreTopology;
      /// <summary>
      /// The only non-optional member; it is a plain bool, so it reads false when never assigned.
      /// </summary>
      protected bool mSoftwareInternetScsiEnabled;
      [global::QuabeVia.FilteredAsAttribute("hostBusAdapter")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.HostBusAdapterArray HostBusAdapter {
         get { return this.mHostBusAdapter; }
         set { this.mHostBusAdapter = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("scsiLun")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.ScsiLunArray ScsiLun {
         get { return this.mScsiLun; }
         set { this.mScsiLun = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("scsiTopology")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.ScsiTopology ScsiTopology {
         get { return this.mScsiTopology; }
         set { this.mScsiTopology = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("multipathInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.MultipathInfo MultipathInfo {
         get { return this.mMultipathInfo; }
         set { this.mMultipathInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("plugStoreTopology")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PlugStoreTopology PlugStoreTopology {
         get { return this.mPlugStoreTopology; }
         set { this.mPlugStoreTopology = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("softwareInternetScsiEnabled")]
      public bool SoftwareInternetScsiEnabled {
         get { return this.mSoftwareInternetScsiEnabled; }
         set { this.mSoftwareInternetScsiEnabled = value; }
      }
   }
}
