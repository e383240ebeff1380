using QuabeVia;
using Vmomi.Host;

namespace VpxClient.HostConfig.StorageDevices
{
   /// <summary>
   /// One storage device as the storage device list and its details show it: the device of the
   /// plug store topology with the texts of its columns (name, identifier, runtime name, state,
   /// LUN, type, drive type, transports, capacity, owning plug-in), and, once the host has told
   /// them, its partitions (primary and logical, the logical ones summed as the extended
   /// partition).
   /// </summary>
   public class DeviceData
   {
      public PlugStoreTopology.Device Device;
      public string Name;
      public string Identifier;
      public string RuntimeName;
      public string OperationalState;
      public string LunNumber;
      public string Type;
      public string DriveType;
      public StringArray Transport;
      public string Capacity;
      public string Owner;
      public string DevicePath;
      public DiskPartitionInfo DiskPartitionInfo;
      public long ExtendedCap;
      public DiskPartitionInfo.BlockRangeArray PrimaryPartitions;
      public DiskPartitionInfo.BlockRangeArray LogicalPartitions;
   }
}
