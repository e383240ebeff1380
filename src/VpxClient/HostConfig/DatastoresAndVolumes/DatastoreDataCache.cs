/*
 * Builds display records for VMFS datastores and holds them in a dictionary keyed by datastore
 * URL. AddDatastoreData assembles one record from the datastore summary, mount info, VMFS volume,
 * storage device info and partition info. Along the way it counts distinct storage paths across
 * all extents and sizes each extent from its partition layout. It does not store the record it
 * returns: the caller must put it into DatastoreDataMap, which Get and Remove then look up by
 * summary URL. It may also add entries to the caller's devicePathMap.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Vim = Vmomi;
using VimApi = Vmomi;

using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.DatastoresAndVolumes {
   using ArrayObject = QuabeVia.ArrayObject;

   public class DatastoreDataCache {
      /// <summary>
      /// Path selection policy names, each current name paired with a legacy short form;
      /// GetPathSelectionPolicy maps both forms of a pair to the same localized label.
      /// </summary>
      private const string FIXED_PATH = "VMW_PSP_FIXED";
      private const string FIXED_PATH_LEGACY = "fixed";
      private const string MOST_RECENTLY_USED = "VMW_PSP_MRU";
      private const string MOST_RECENTLY_USED_LEGACY = "mru";
      private const string ROUND_ROBIN = "VMW_PSP_RR";
      private const string ROUND_ROBIN_LEGACY = "rr";
      private const string UNKNOWN = "VMW_PSP_UNKN";
      
      /// <summary>
      /// Keyed by Datastore.Summary.Url; filled only through the DatastoreDataMap property, since
      /// AddDatastoreData does not insert.
      /// </summary>
      private Dictionary<string, DatastoreData> mDatastoreDataMap = new Dictionary<string, DatastoreData>();

      public DatastoreDataCache()
      {
      }

      public Dictionary<string, DatastoreData> DatastoreDataMap {
         get {
            return mDatastoreDataMap;
         }
      }

      /// <summary>
      /// Returns null for a null summary or a URL that is not in the map.
      /// </summary>
      public DatastoreData GetDatastoreData(Vim.Datastore.Summary summary)
      {
         if (summary != null) {
            string url = summary.Url;
            if (mDatastoreDataMap.ContainsKey(url)) {
               return mDatastoreDataMap[url];
            }
         }
         return null;
      }

      /// <summary>
      /// Returns true only when an entry for the summary's URL existed and was removed.
      /// </summary>
      public bool RemoveDatastoreData(Vim.Datastore.Summary summary)
      {
         if (summary != null) {
            string url = summary.Url;
            if (mDatastoreDataMap.ContainsKey(url)) {
               mDatastoreDataMap.Remove(url);
               return true;
            }
         }
         return false;
      }
     
      /// <summary>
      /// Requires non-null itemInfo, its summary and mountInfo, vmfs and diskPartitions.
      /// multipathStateInfo may be null, in which case extents without multipath logical-unit info
      /// are skipped. devicePathMap is read and may be extended, mapping LUN canonical names to
      /// device paths.
      /// </summary>
      public DatastoreData AddDatastoreData(Vim.Host.MultipathStateInfo multipathStateInfo, Vim.Host.StorageDeviceInfo storageDeviceInfo, 
         Vim.Host.DiskPartitionInfoArray diskPartitions, Dictionary<string, string> devicePathMap,
         VpxClientCommon.DatastoreList.DatastoreItemInfo itemInfo, Vim.Host.VmfsVolume vmfs)
      {
         Vim.Datastore.Summary summary = itemInfo.summary;
         DatastoreData data = new DatastoreData();
         data.datastore = itemInfo.datastore;
         data.VmfsName = vmfs.Name;
         data.FileSystem = vmfs.Type + " " + vmfs.Version;
         data.BlockSize = string.Format(Resource.GetString("DatastoresAndVolumes.DetailsVmfsDatastore.MBFormat"), vmfs.BlockSizeMb);
         data.Path = itemInfo.mountInfo.Path;
         data.CapacityUnit = Resource.GetString("DatastoresAndVolumes.DetailsVmfsDatastore.GB");
         data.MaxCapacityValue = summary.Capacity;
         data.MaxCapacity = EvteTo.CustomControls.Format.Storage((float)summary.Capacity, 2);
         data.FreeCapacityValue = summary.FreeSpace;
         data.FreeCapacity = EvteTo.CustomControls.Format.Storage((float)summary.FreeSpace, 2);
         // Used space is capacity minus free space, in the summary's units: capacity 500 and free
         // 200 give 200 free and 300 used. Each raw value is kept alongside a string formatted to
         // 2 decimal places.
         data.UsedCapacityValue = summary.Capacity - summary.FreeSpace;
         data.UsedCapacity = EvteTo.CustomControls.Format.Storage((float)(summary.Capacity - summary.FreeSpace), 2);
         string name = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(summary.Name);
         data.Name = name;
         // The read-only suffix goes only into Accessible; Name keeps the plain unescaped
         // datastore name.
         if (itemInfo.mountInfo.AccessMode_ == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vim.Host.MountInfo.AccessMode.readOnly)) {
            name = name + " " + Resource.GetString("Datastore.Readonly");
         }
         data.Accessible = name;

         // The policy is taken from the first extent's logical unit only. With no extents,
         // PathSelectionPolicy keeps its default.
         if (vmfs.Extent.Count > 0) {
            Vim.Host.ScsiDisk.Partition partition = vmfs.Extent[0];
            Vim.Host.MultipathInfo.LogicalUnit lu = Util.GetMPLogicalUnit(storageDeviceInfo, partition.DiskName);
            data.PathSelectionPolicy = GetPathSelectionPolicy(lu);
         }

         int i, length;
         string deviceName;
         // Keyed by device name; if two partition infos share a name, the later one replaces the
         // earlier.
         for (i = 0, length = diskPartitions.Count; i < length; i++) {
            deviceName = diskPartitions[i].DeviceName;
            if (data.PartitionMap.ContainsKey(deviceName)) {
               data.PartitionMap[deviceName] = diskPartitions[i];
            } else {
               data.PartitionMap.Add(deviceName, diskPartitions[i]);
            }
         }
         
         // Totals span all extents. pathSet holds path keys already counted, so a path shared by
         // extents on the same LUN is counted once.
         int totalPaths = 0, deadPaths = 0, disabledPaths = 0;
         QuabeVia.Utils.Set<string> pathSet = new QuabeVia.Utils.Set<string>();
		 foreach (Vim.Host.ScsiDisk.Partition extent in vmfs.Extent) {
            Vim.Host.ScsiLun lun = null;
            Vim.Host.MultipathInfo.LogicalUnit lu = Util.GetMPLogicalUnit(storageDeviceInfo, extent.DiskName);
            // Fallback when the multipath info has no logical unit for this disk. The disk is
            // found in the plug-store topology by canonical name, and each path's state is read
            // from multipathStateInfo. Paths with no entry there are not counted.
            if (lu == null) {
               if (multipathStateInfo == null) {
                  // Without state info the fallback cannot run, so this extent adds neither path
                  // counts nor an extent row.
                  continue;
               }
               Vim.Host.PlugStoreTopology.Device device = null;
               foreach (Vim.Host.PlugStoreTopology.Device plugStoreDevice in storageDeviceInfo.PlugStoreTopology.Device_) {
                  if (plugStoreDevice.Lun.CanonicalName == extent.DiskName) {
                     device = plugStoreDevice;
                     lun = device.Lun;
                     break;
                  }
               }
               if (device != null) {
                  foreach (Vim.Host.PlugStoreTopology.Path path in device.Path) {
                     Vim.Host.MultipathStateInfo.Path multiPath = Util.FindMultiPath(multipathStateInfo, path.Name);
                     if (multiPath != null) {
                        UpdatePathCount(ref pathSet, path.Key, multiPath.PathState, ref totalPaths, ref deadPaths, ref disabledPaths);
                     }
                  }
               }
            } else {
               lun = lu.Lun;
               foreach (Vim.Host.MultipathInfo.Path path in lu.Path) {
                  UpdatePathCount(ref pathSet, path.Key, path.State, ref totalPaths, ref deadPaths, ref disabledPaths);
               }
            }

            if (lun != null) {
               // Falls back to the canonical name when the display name is null or empty.
               string expandableLunName = string.IsNullOrEmpty(lun.DisplayName) ? lun.CanonicalName : lun.DisplayName;
               if (expandableLunName != null) {
                  // The lookup at the partition map below requires the canonical name to be in
                  // devicePathMap, put there either by the caller or by this search of the host's
                  // SCSI LUNs. A match is cast to ScsiDisk to read its device path.
                  if (!devicePathMap.ContainsKey(lun.CanonicalName)) {
                     foreach (Vim.Host.ScsiLun storageAdapterLun in storageDeviceInfo.ScsiLun) {
                        if (storageAdapterLun.CanonicalName == lun.CanonicalName) {
                           devicePathMap.Add(storageAdapterLun.CanonicalName, ((Vim.Host.ScsiDisk)storageAdapterLun).DevicePath);
                           break;
                        }
                     }
                  }
                  long capacityInKb = 0;
                  // Display text is the LUN name and partition number joined by a colon, so LUN
                  // name "lunA" with partition 3 gives "lunA:3".
                  string extentDisplayText = string.Format("{0}:{1}",
                     expandableLunName, extent.Partition_);
                  if (data.PartitionMap.ContainsKey(devicePathMap[lun.CanonicalName])) {
                     Vim.Host.DiskPartitionInfo partitions = data.PartitionMap[devicePathMap[lun.CanonicalName]];
                     if (partitions != null) {
                        // Size comes from the partition layout for this partition number. When the
                        // device has no partition info the extent is listed with capacity 0.
                        capacityInKb = Util.GetSizeOfPartition(partitions.Layout_,
                           extent.Partition_);
                     }
                  }
                  data.Extents.Add(extentDisplayText, capacityInKb);
               }
            }
         }

         data.TotalPaths = totalPaths.ToString();
         data.DeadPaths = deadPaths.ToString();
         data.DisabledPaths = disabledPaths.ToString();
         data.TotalCapacity = summary.Capacity;
         return data;
      }

      /// <summary>
      /// Counts a path only the first time its key is seen. Every new key adds one to the total;
      /// disabled and dead states, compared as server-given enum names, also add to their own
      /// counter. Keys A (active), B (dead), then A (dead) give total 2, dead 1, disabled 0, since
      /// the second A is ignored.
      /// </summary>
      private void UpdatePathCount(ref QuabeVia.Utils.Set<string> pathSet, string key, string state,
         ref int totalPaths, ref int deadPaths, ref int disabledPaths)
      {
         if (!(pathSet.Contains(key))) {
            pathSet.Add(key);
            totalPaths++;
            if (state == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vim.Host.MultipathInfo.PathState.disabled)) {
               disabledPaths++;
            } else if (state == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vim.Host.MultipathInfo.PathState.dead)) {
               deadPaths++;
            }
         }
      }

      /// <summary>
      /// Returns an empty string for a null logical unit. Known policy names, current or legacy,
      /// map to localized labels. Any other policy string is returned unchanged, or as an empty
      /// string if it is null.
      /// </summary>
      private string GetPathSelectionPolicy(Vim.Host.MultipathInfo.LogicalUnit lu)
      {
         string policy = "";
         if (lu != null) {
            switch (lu.Policy.Policy) {
            case ROUND_ROBIN:
            case ROUND_ROBIN_LEGACY:
               policy = Resource.GetString("DatastoresAndVolumes.Util.RoundRobin");
               break;
            case FIXED_PATH:
            case FIXED_PATH_LEGACY:
               policy = Resource.GetString("DatastoresAndVolumes.Util.Fixed");
               break;
            case MOST_RECENTLY_USED:
            case MOST_RECENTLY_USED_LEGACY:
               policy = Resource.GetString("DatastoresAndVolumes.Util.MostRecentlyUsed");
               break;
            case UNKNOWN:
               policy = Resource.GetString("DatastoresAndVolumes.Util.Unknown");
               break;
            default:
               policy = lu.Policy.Policy ?? string.Empty;
               break;
            }
         }
         return policy;
      }
   }
}
