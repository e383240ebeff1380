/*
 * Registers the client's resource and inventory-factory implementations with ObjectFactory, and
 * maps managed objects back to rows of a search result table. GetAffectedRows, called by the
 * context menus when an operation completes, runs FindRow once per affected object and keeps only
 * the rows found, giving the rows to update or delete.
 */
using System.Collections.Generic;
using VimSearchUI.Common;
using VimSearchUI.Registry;
using VimSearchUI.Resources;
using VimSearchUI.Result;
using VimSearchUI.Views;
using QuabeVia;
using VmomiSupport;
using VpxClient.Common.Util;
using VpxClient.Search.InventoryImpl;
using VpxClient.Search.ResourcesImpl;
using VpxClientCommon.Util;
using VimSearchUI.Inventory;

namespace VpxClient.Search
{
   // A class that contains utility functions for Search plugin.
   internal static class SearchUtils
   {

      /// <summary>
      /// Register all the concrete implementation to their respective interface with the ObjectFactory.
      /// </summary>
      internal static void RegisterWellKnownObjects(Service service, IResultsView resultsView)
      {
         // Registration must run before the search UI resolves these interfaces, since it obtains
         // them through ObjectFactory.
         ObjectFactory.NewType<ExternalResource>(new ExternalResourceImpl());

         InventoryFactory inventoryFactory = new InventoryFactory(service, resultsView);
         ObjectFactory.NewType<IInventoryFactory>(inventoryFactory);
      }

      /// <summary>
      /// Scans rows in table order and returns the first whose entity has the given Guid, or null
      /// when none does. A host row also matches the Guid of its topology parent.
      /// </summary>
      internal static SearchResultRow FindRow(SearchResultTable table, string moGuid)
      {
         foreach (SearchResultRow row in table.Rows)
         {
            Vmomi.ManagedEntity managedEntity = row.MatchedObject.Entity;
            if (managedEntity.Guid == moGuid)
            {
               return row;
            }
            if (managedEntity is Vmomi.HostSystem)
            {
               VmomiSupport.Inventory.Topology topology = managedEntity.Service.Inventory.Topology;
               Vmomi.ManagedEntity parent = topology.ParentOf(managedEntity);
               if (parent.Guid == moGuid)
               {
                  return row;
               }
            }
         }
         return null;
      }

      internal static SearchResultRow[] GetAffectedRows(ResultList resultList, ManagedObject[] affectedObjects)
      {
         // Capacity is the number of affected objects, the most rows that can be found. Objects
         // with no row are skipped: three objects with one listed give a one-element array. The
         // same row can appear twice when a host and its parent are both among the objects.
         List<SearchResultRow> rows = new List<SearchResultRow>(affectedObjects.Length);
         foreach (ManagedObject mo in affectedObjects)
         {
            SearchResultRow row = FindRow(resultList.Table, mo.Guid);
            if (row != null)
            {
               rows.Add(row);
            }
         }
         return rows.ToArray();
      }

   }
}
