using System;
using System.Collections.Generic;
using QuabeVia.Utils;
using QuabeVia;


namespace VpxClient.VMMigration
{
    internal class SDRSStoragePlacementValidator
    {
        /// <summary>
        /// Validates the storage placement recommendation result. If all VMs are indeed moved to the
        /// datastore recommended by SDRS, it returns true. Otherwise, it returns false and populates the
        /// failedVMs collection with VMs that are not moved to the intended storages.
        /// Note: Storage placement validation can only apply to non-partial results.
        /// </summary>
        /// <param name="map">The map of VMs to storages recommended by SDRS placement</param>
        /// <param name="failedVMs">The set of VMs that are not moved to the intended storages</param>
        /// <returns>True if the placement result is completely valid. False otherwise.</returns>
        public static bool ValidateStoragePlacement(Dictionary<Vmomi.VirtualMachine, Set<Vmomi.ManagedEntity>> map,
           out Vmomi.VirtualMachineArray failedVMs)
        {
            // Checks every VM without stopping, so failedVMs lists all failures. An empty map
            // returns true with an empty array.
            failedVMs = new Vmomi.VirtualMachineArray();
            bool result = true;
            foreach (Vmomi.VirtualMachine vm in map.Keys)
            {
                if (!ValidateStoragePlacement(map[vm]))
                {
                    failedVMs.Append(vm);
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Validates the storage placement recommendation result. If all VMs are indeed moved to the
        /// datastore recommended by SDRS, it returns true. Otherwise, it returns false directly without
        /// spending any extra effect to determine the failed VMs.
        /// Note: Storage placement validation can only apply to non-partial results.
        /// </summary>
        /// <param name="map">The map of VMs to storages recommended by SDRS placement</param>
        /// <returns>True if the placement result is completely valid. False otherwise.</returns>
        public static bool ValidateStoragePlacement(Dictionary<Vmomi.VirtualMachine, Set<Vmomi.ManagedEntity>> map)
        {
            // Stops at the first failing VM. Use this overload when only the yes/no answer is
            // needed.
            bool result = true;
            foreach (Vmomi.VirtualMachine vm in map.Keys)
            {
                if (!ValidateStoragePlacement(map[vm]))
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Validates the storage placement recommendation result. If all VMs are indeed moved to the
        /// datastore recommended by SDRS, it returns true. Otherwise, it returns false.
        /// Note: Storage placement validation can only apply to non-partial results.
        /// </summary>
        /// <param name="storageEntities"></param>
        /// <returns>True if the placement result is completely valid. False otherwise.</returns>
        public static bool ValidateStoragePlacement(Set<Vmomi.ManagedEntity> storageEntities)
        {
            // Returns false only when the set names a storage pod together with a datastore inside
            // that same pod. For example, {pod A, ds1 in pod A} gives false, while {pod A, ds2 in
            // pod B} gives true. A null or empty set gives true.
            bool result = true;
            Set<Vmomi.StoragePod> specifiedPods = new Set<Vmomi.StoragePod>();
            Set<Vmomi.Datastore> specifiedStores = new Set<Vmomi.Datastore>();
            if (storageEntities == null)
                return result;
            foreach (Vmomi.ManagedEntity storage in storageEntities)
            {
                ClassifyStorageEntity(storage, specifiedPods, specifiedStores);
            }

            foreach (Vmomi.Datastore store in specifiedStores)
            {
                VmomiSupport.DatastoreNode dataNode = store.Service.Inventory.GetNode<VmomiSupport.DatastoreNode>(store);
                // Datastores without an inventory node, or outside any pod, cannot conflict and
                // are skipped.
                if (dataNode != null && dataNode.Parent is Vmomi.StoragePod)
                {
                    Vmomi.StoragePod pod = (Vmomi.StoragePod)dataNode.Parent;        // SDRS does not support nested pods
                    if (specifiedPods.Contains(pod))
                    {                                       // found a datastore in a pod that is also present 
                        result = false;                     // as a stand alone member of the storageEntities collection
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// For a given storage pod or datastore, finds out if it is a pod or datastore and adds it to the 
        /// respective sets.
        /// </summary>
        /// <param name="storage"></param>
        /// <param name="pods"></param>
        /// <param name="datastores"></param>
        private static void ClassifyStorageEntity(Vmomi.ManagedEntity storage, Set<Vmomi.StoragePod> pods, 
            Set<Vmomi.Datastore> datastores)
        {
            // Duplicates are added once. Entities that are neither a datastore nor a pod are
            // logged and left out of both sets.
            if (storage is Vmomi.Datastore)
            {
                Vmomi.Datastore datastore = (Vmomi.Datastore)storage;
                if (!datastores.Contains(datastore))
                {
                    datastores.Add(datastore);
                }

            }
            else if (storage is Vmomi.StoragePod)
            {
                Vmomi.StoragePod pod = (Vmomi.StoragePod)storage;
                if (!pods.Contains(pod))
                {
                    pods.Add(pod);
                }

            }
            else 
            {
                VpxDebug.Log.Trace("SDRSStoragePlacementValidator: invalid storage entity!");
            }
        }
    }
}
