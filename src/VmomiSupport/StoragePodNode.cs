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

      /// <summary>
      /// The type of the pod's datastores (a pod holds datastores of one type); empty while it
      /// holds none.
      /// </summary>
      public string StoragePodType {
         get {
            foreach (ManagedEntity child in Owner.Topology.ChildrenOf(ManagedObject)) {
               DatastoreNode ds = Owner.GetNode<DatastoreNode>(child);
               if (ds != null && ds.DatastoreType != null) {
                  return ds.DatastoreType;
               }
            }
            return string.Empty;
         }
      }

      public bool DrsEnabled {
         get { return Value<bool>("podStorageDrsEntry.storageDrsConfig.podConfig.enabled"); }
      }
   }
}
