using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// A datastore cluster: its capacity and whether storage DRS runs on it.
   /// </summary>
   public class StoragePodNode : FolderNode {
      internal StoragePodNode(InventoryData inventory, StoragePod pod) : base(inventory, pod) {
      }

      public new StoragePod ManagedObject {
         get { return (StoragePod)Entity; }
      }

      public long Capacity {
         get { return Value<long>("summary.capacity"); }
      }

      public long FreeSpace {
         get { return Value<long>("summary.freeSpace"); }
      }

      public bool DrsEnabled {
         get { return Value<bool>("podStorageDrsEntry.storageDrsConfig.podConfig.enabled"); }
      }
   }
}
