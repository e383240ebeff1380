using System.Collections;
using System.Collections.Generic;

using QuabeVia;
using VmomiSupport;
using VimSearchUI.Result;

namespace VpxClient.Search.InventoryImpl
{
    /// <summary>
    /// Share functionality between local node, VC node and host node.
    /// </summary>
    abstract class InventoryDriver
    {
        /// <summary>
        /// The service is fixed at construction and never changes for the driver's lifetime.
        /// </summary>
        readonly Service mService;

        public Service Service
        {
            get { return mService; }
        }

        public InventoryDriver(Service service)
        {
            mService = service;
        }


        /// <summary>
        /// Get the selection as managed entities
        /// </summary>
        /// <param name="selectedRows"></param>
        /// <returns></returns>
        public static ArrayList GetSelection(IEnumerable<SearchResultRow> selectedRows)
        {
            ArrayList selection = new ArrayList();

            foreach (SearchResultRow row in selectedRows)
            {
                // Rows whose match has no entity are left out, so the result may be shorter than
                // the selection.
                Vmomi.ManagedEntity entity = row.MatchedObject.Entity;
                if (entity != null) selection.Add(entity);
            }
            return selection;
        }


        /// <summary>
        /// Determine if all the objects in the selection still exist.
        /// </summary>
        public static bool CheckForExistence(ArrayList selection)
        {
            // Every item must be a ManagedEntity, as GetSelection produces; any other type makes
            // the loop throw.
            foreach (Vmomi.ManagedEntity entity in selection)
            {
                // One removed entity makes the whole selection invalid; an empty selection returns
                // true.
                if (!entity.Service.Inventory.Topology.Exists(entity))
                    return false;
            }

            return true;
        }
    }
}
