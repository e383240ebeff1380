/*
 * Shows a datastore's configuration by gathering its summary, info, file system volume, I/O
 * control settings and capability into one DatastoreItemInfo. It passes that, with the storage
 * objects of the one host it chooses, to the embedded DatastoreDetailsView. The two ViewData
 * overrides work as a pair: cleanup empties the details view and its caches, and refresh fills it
 * again from the current ManagedObject.
 */
using System;
using System.Windows.Forms;
using Vmomi;
using VpxClientCommon;
using VpxClientCommon.Util;

namespace VpxClient.DatastoreViews
{
   /// <summary>
   /// The configuration tab of a datastore: its details (volume, extents, paths, capacity) as a
   /// host that mounts it sees them, the first host where it is accessible (else the first that
   /// mounts it). The details are read again each time the view is given its datastore.
   /// </summary>
   public class DatastoreConfigView : ViewData
   {
      private readonly DatastoreDetailsView mDetailsView = new DatastoreDetailsView();

      /// <summary>
      /// The details view is added both as a child control, so it fills the tab, and to Views, the
      /// base class's collection of sub-views.
      /// </summary>
      public DatastoreConfigView()
      {
         mDetailsView.Dock = DockStyle.Fill;
         Controls.Add(mDetailsView);
         Views.Add(mDetailsView);
      }

      /// <summary>
      /// Declares the Datastore type as the only property the view's context asks for.
      /// </summary>
      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl spec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.Datastore));
            return spec;
         }
      }

      /// <summary>
      /// The base runs first; then the shown data and both lookup caches of the details view are
      /// cleared, so the next datastore starts with nothing left from this one.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         base.CleanupManagedObjectRelatedData();
         mDetailsView.ClearDatastoreInfo();
         mDetailsView.DatastoreDataCache.DatastoreDataMap.Clear();
         mDetailsView.DevicePathMap.Clear();
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         base.RefreshManagedObjectRelatedData();
         Datastore datastore = ManagedObject as Datastore;
         // A managed object of any other type, or none, returns at once and leaves the details
         // view as it was.
         if (datastore == null)
         {
            return;
         }
         try
         {
            DatastoreList.DatastoreItemInfo dsInfo = new DatastoreList.DatastoreItemInfo();
            dsInfo.datastore = datastore;
            dsInfo.summary = datastore.GetSummary();
            dsInfo.info = datastore.GetInfo();
            // fsv is the VMFS volume for VMFS info and the NAS volume for NAS info; any other kind
            // of info gives null.
            dsInfo.fsv = dsInfo.info is Vmomi.Host.VmfsDatastoreInfo ? ((Vmomi.Host.VmfsDatastoreInfo)dsInfo.info).Vmfs
               : dsInfo.info is Vmomi.Host.NasDatastoreInfo ? (Vmomi.Host.FileSystemVolume)((Vmomi.Host.NasDatastoreInfo)dsInfo.info).Nas
               : null;
            dsInfo.iormConfigInfo = datastore.GetIormConfiguration();
            Datastore.Capability capability = datastore.GetCapability();
            // Comparing with true makes both a null capability and a flag that is anything but
            // true count as unsupported.
            dsInfo.storageIormSupported = capability != null && capability.StorageIORMSupported == true;

            HostSystem host = null;
            bool hostAccessible = false;
            Datastore.HostMountArray mounts = datastore.GetHost();
            if (mounts != null)
            {
               foreach (Datastore.HostMount mount in mounts)
               {
                  bool accessible = mount.MountInfo != null && mount.MountInfo.Accessible != false;
                  // The first mount is always taken; a later one replaces it only when it is
                  // accessible and the current one is not. For mounts A (not accessible), B
                  // (accessible) and C (accessible), B is chosen. A mount with no MountInfo counts
                  // as not accessible.
                  if (host == null || accessible && !hostAccessible)
                  {
                     host = mount.Key;
                     hostAccessible = accessible;
                     dsInfo.mountInfo = mount.MountInfo;
                  }
               }
            }
            if (host == null)
            {
               // With no mounts, the details show the datastore's own data and no host or storage
               // objects.
               mDetailsView.DisplayDatastoreInfo(null, dsInfo, null, null, null, null);
               return;
            }
            Vmomi.Host.ConfigManager configManager = host.GetConfigManager();
            Vmomi.Host.StorageSystem storageSystem = configManager.StorageSystem;
            // Device and volume info both come from the storage system of the chosen host.
            mDetailsView.DisplayDatastoreInfo(host, dsInfo, configManager.DatastoreSystem, storageSystem,
                                              storageSystem.GetStorageDeviceInfo(), storageSystem.GetFileSystemVolumeInfo());
         }
         catch (Exception e)
         {
            // Any failure while reading is traced and shown to the user, and no exception leaves
            // the method.
            Log.Trace(e);
            Dialogs.ShowException(e);
         }
      }
   }
}
