/*
 * Defines a per-device record of a SCSI disk with its path, LUN, capacity and VMFS resolve
 * details, and a delegate for storage I/O state changes.
 */
using System.Windows.Forms;
using Vmomi.Host;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
   public struct ScsiDevice
   {
      public ScsiDisk Disk;
      public string Device;
      public string PathID;
      /// <summary>
      /// Lun, ID and Capacity are held as strings, not numbers.
      /// </summary>
      public string Lun;
      public string ID;
      public string Capacity;
      public bool Expandable;
      public string VMFSLabel;
      public UnresolvedVmfsExtent UnresolvedExtent;
      public UnresolvedVmfsVolume.ResolveStatus ResolveStatus;
   }

   public delegate void StorageIOStateChangedDelegate(StorageIOStateChangedEventArgs args);
}
