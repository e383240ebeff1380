using System.Collections.Generic;
using QuabeVia;
using Vmomi.Host;
using Util = VpxClient.HostConfig.DatastoresAndVolumes.Util;

namespace VpxClient.HostConfig.StorageDevices
{
   /// <summary>
   /// The storage devices' data by device key, shared by the device list and its details (and
   /// by the storage adapters page); the pages clear it when the host's storage data is read
   /// again.
   /// </summary>
   public class DeviceDataCache
   {
      private readonly Dictionary<string, DeviceData> mDeviceDataMap = new Dictionary<string, DeviceData>();

      public Dictionary<string, DeviceData> DeviceDataMap
      {
         get { return mDeviceDataMap; }
      }

      /// <summary>
      /// The device's data, null when none is cached (or no device is given).
      /// </summary>
      public DeviceData GetDeviceData(PlugStoreTopology.Device device)
      {
         DeviceData data;
         return device != null && mDeviceDataMap.TryGetValue(device.Key, out data) ? data : null;
      }

      /// <summary>
      /// The device's data read from the host's storage data; the caller caches it.
      /// </summary>
      public DeviceData AddDeviceData(StorageDeviceInfo info, PlugStoreTopology.Device device)
      {
         DeviceData data = new DeviceData();
         data.Device = device;
         ScsiLun lun = device.Lun;
         data.Name = lun.DisplayName ?? lun.CanonicalName;
         data.Identifier = lun.CanonicalName;
         data.RuntimeName = Util.GetRuntimeName(Util.GetFirstPath(device.Path));
         data.OperationalState = lun.OperationalState == null ? null : string.Join(" ", Strings(lun.OperationalState));
         data.LunNumber = Util.GetLUNNumber(device);
         data.Type = lun.LunType;
         data.DriveType = Util.GetDriveTypeString(lun);
         data.Transport = Util.GetDeviceTransport(device);
         ScsiDisk disk = lun as ScsiDisk;
         data.Capacity = disk == null ? string.Empty : Util.LbaToString(disk.Capacity);
         data.DevicePath = disk == null ? null : disk.DevicePath;
         data.Owner = GetOwner(info, device);
         return data;
      }

      /// <summary>
      /// The plug-in that claims one of the device's paths.
      /// </summary>
      private static string GetOwner(StorageDeviceInfo info, PlugStoreTopology.Device device)
      {
         if (info == null || info.PlugStoreTopology == null || info.PlugStoreTopology.Plugin_ == null || device.Path == null)
         {
            return string.Empty;
         }
         foreach (PlugStoreTopology.Plugin plugin in info.PlugStoreTopology.Plugin_)
         {
            if (plugin.ClaimedPath == null)
            {
               continue;
            }
            foreach (PlugStoreTopology.Path claimed in plugin.ClaimedPath)
            {
               foreach (PlugStoreTopology.Path path in device.Path)
               {
                  if (claimed.Key == path.Key)
                  {
                     return plugin.Name;
                  }
               }
            }
         }
         return string.Empty;
      }

      private static string[] Strings(StringArray array)
      {
         List<string> strings = new List<string>();
         foreach (string s in array)
         {
            strings.Add(s);
         }
         return strings.ToArray();
      }
   }
}
