using System.Collections.Generic;
using System.Windows.Forms;
using Vmomi;
using VpxClient.HostConfig.DatastoresAndVolumes;
using VpxClientCommon;

namespace VpxClient.DatastoreViews
{
   /// <summary>
   /// The details of one datastore as a host sees it: a VMFS volume's extents, paths and
   /// capacity (DetailsVmfsDatastore), a NAS volume's server and folder (DetailsNasDatastore), or
   /// the name, location and capacity of any other volume. DisplayDatastoreInfo shows a datastore
   /// in place of the one shown before; ClearDatastoreInfo leaves the view empty. What is read of
   /// the host's disks and paths for a VMFS datastore is kept in DatastoreDataCache (by datastore)
   /// and DevicePathMap (the host's disks' names to their device paths) until the holder clears
   /// them.
   /// </summary>
   public class DatastoreDetailsView : ViewData
   {
      private readonly DatastoreDataCache mDatastoreDataCache = new DatastoreDataCache();
      private readonly Dictionary<string, string> mDevicePathMap = new Dictionary<string, string>();
      private Control mDetails;

      public DatastoreDetailsView()
      {
         AutoScroll = true;
      }

      public DatastoreDataCache DatastoreDataCache
      {
         get { return mDatastoreDataCache; }
      }

      public Dictionary<string, string> DevicePathMap
      {
         get { return mDevicePathMap; }
      }

      /// <summary>
      /// Shows nothing.
      /// </summary>
      public void ClearDatastoreInfo()
      {
         if (mDetails != null)
         {
            Controls.Remove(mDetails);
            mDetails.Dispose();
            mDetails = null;
         }
      }

      /// <summary>
      /// Shows the datastore dsInfo as host sees it, from the host's storage devices (storage)
      /// and volumes (volumeInfo). A VMFS volume's partitions and paths are read from the host's
      /// storage system.
      /// </summary>
      public void DisplayDatastoreInfo(HostSystem host, DatastoreList.DatastoreItemInfo dsInfo,
                                       Vmomi.Host.DatastoreSystem datastoreSystem, Vmomi.Host.StorageSystem storageSystem,
                                       Vmomi.Host.StorageDeviceInfo storage, Vmomi.Host.FileSystemVolumeInfo volumeInfo)
      {
         ClearDatastoreInfo();
         if (dsInfo == null || dsInfo.summary == null)
         {
            return;
         }
         if (dsInfo.fsv is Vmomi.Host.NasVolume)
         {
            DetailsNasDatastore nas = new DetailsNasDatastore();
            ShowDetails(nas);
            nas.RenderNasDetails(dsInfo);
         }
         else
         {
            DetailsVmfsDatastore vmfs = new DetailsVmfsDatastore();
            vmfs.DatastoreDataCache = mDatastoreDataCache;
            vmfs.DevicePathMap = mDevicePathMap;
            ShowDetails(vmfs);
            if (dsInfo.fsv is Vmomi.Host.VmfsVolume)
            {
               // The extents name their disks; the partitions are read by the disks' device paths.
               if (storage != null && storage.ScsiLun != null)
               {
                  foreach (Vmomi.Host.ScsiLun lun in storage.ScsiLun)
                  {
                     Vmomi.Host.ScsiDisk disk = lun as Vmomi.Host.ScsiDisk;
                     if (disk != null && disk.CanonicalName != null && !mDevicePathMap.ContainsKey(disk.CanonicalName))
                     {
                        mDevicePathMap.Add(disk.CanonicalName, disk.DevicePath);
                     }
                  }
               }
               vmfs.RenderVmfsDetails(storageSystem, storage, dsInfo, volumeInfo);
            }
            else
            {
               vmfs.RenderLocalDetails(dsInfo);
            }
         }
      }

      private void ShowDetails(Control details)
      {
         mDetails = details;
         details.Dock = DockStyle.Top;
         Controls.Add(details);
      }
   }
}
