/*
 * Exposes one datastore in the inventory tree as typed properties, each read on demand by passing
 * a property path such as "summary.capacity" to Value, so the node stores none of these figures
 * itself and every read reflects the inventory's current values.
 */
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// A datastore: its info, summary figures, capability and the hosts that mount it.
   /// </summary>
   public class DatastoreNode : InventoryTreeNode, DatastoreNode2 {
      internal DatastoreNode(InventoryData inventory, Datastore datastore) : base(inventory, datastore) {
      }

      public new Datastore ManagedObject {
         get { return (Datastore)Entity; }
      }

      public Datastore.Info Info {
         get { return Value<Datastore.Info>("info"); }
      }

      public Datastore.HostMountArray Hosts {
         get { return Value<Datastore.HostMountArray>("host"); }
      }

      public bool Accessible {
         get { return Value<bool>("summary.accessible"); }
      }

      public string DatastoreType {
         get { return Value<string>("summary.type"); }
      }

      public long Capacity {
         get { return Value<long>("summary.capacity"); }
      }

      public long FreeSpace {
         get { return Value<long>("summary.freeSpace"); }
      }

      /// <summary>
      /// Uncommitted and MultipleHostAccess are read as nullable types, so they can come back as
      /// null, while the other summary figures are read as plain long and bool.
      /// </summary>
      public long? Uncommitted {
         get { return Value<long?>("summary.uncommitted"); }
      }

      public bool? MultipleHostAccess {
         get { return Value<bool?>("summary.multipleHostAccess"); }
      }

      public bool PerFileThinProvisioningSupported {
         get { return Value<bool>("capability.perFileThinProvisioningSupported"); }
      }
   }
}
