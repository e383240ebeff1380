/*
 * Turns one batch of raw search results into tables, rows and columns of a result set, through a
 * page builder. The number of items visited is capped by search type. An item is skipped when it
 * has no matched object, or when its hosted type or the hosted type of any property owner rejects
 * it. Each remaining item gets a row with a location column plus one column per non-null property.
 * The location cell holds a path from the inventory root down to the object. If that service's
 * topology is not yet constructed, the cell shows a placeholder and a per-service callback fills
 * it in once construction finishes.
 */
using System;
using EvteTo.VimServices.Search;
using EvteTo.SearchControls.Results;
using EvteTo.SearchControls.Configuration;
using VimSearchUI.Result;
using VimSearchUI.Common;
using EvteTo.VimServices;
using Vmomi;
using VimSearchUI.HostedTypes;
using VmomiSupport.Inventory;
using VimSearchUI.Resources;
using VpxClientCommon.Util;
using System.Collections.Generic;
using System.Text;
namespace VimSearchUI.Services
{
   internal static class ResultManager
   {
      /// <summary>
      /// The weight given to the location column; property columns pass their property index in
      /// this position instead.
      /// </summary>
      private const int VC_INFO_COLUMN_WEIGHT = -100;

      /// <summary>
      /// Full searches keep every item, Quick keeps at most 60, and any other search type keeps at
      /// most 1000. For example, a batch of 250 items yields 250, 60 and 250 respectively.
      /// </summary>
      private static int GetMaxAllowResultsCount(SearchType searchType, ResultsBatch batchResults)
      {
         int resultSize;
         switch (searchType)
         {
            case SearchType.Full:
               resultSize = batchResults.Results.Length;
               break;
            case SearchType.Quick:
               resultSize = Math.Min(batchResults.Results.Length, 60);
               break;
            default:
               resultSize = Math.Min(batchResults.Results.Length, 1000);
               break;
         }

         return resultSize;           
      }
      /// <summary>
      /// Build a IB path by traversing up the linkage tree.        
      /// </summary>
      private static string GetManagedObjectPath(ManagedEntity entity)
      {
         // The list starts at the entity and grows toward the root, so it is read backwards below
         // to build the path root first.
         List<ManagedEntity> entities = new List<ManagedEntity>();
         entities.Add(entity);
         //get parents             
         VmomiSupport.Service service = entity.Service;
         Topology topology = service.Inventory.Topology;            
         ManagedEntity parent = topology.ParentOf(entity);

         // The walk ends when ParentOf returns null, i.e. above the root.
         while (null != parent)
         {
            //Skip those "masked" parents
            if (!IsMasked(parent, entity))
            {
               entities.Add(parent);
            }
            parent = topology.ParentOf(parent);
         }
                     
         StringBuilder sb = new StringBuilder();
         
         // Example: a VM whose parents are a VM folder, then a datacenter, then the root. The
         // folder under the datacenter is masked, so the list is [vm, dc, root] and the path reads
         // root, separator, dc, separator, vm.
         for (int i = entities.Count - 1; i >= 0; i--)
         {
            string name = topology.NameOf(entities[i]);
            // The root's topology name is replaced by the displayable name from Helper.
            if (Helper.IsRootNode(service, entities[i]))
            {                  
               name = Helper.GetRootDisplayableName(entities[i]);
            }
            sb.Append(name);
            if (i > 0)
            {
               sb.Append(InternalResource.VCPathSeparator);
            }
         }

         string path = sb.ToString();

         return path;
      }

      /// <summary>
      /// Reports whether an ancestor is left out of the path: a folder directly under a datacenter,
      /// a resource pool directly under a compute resource, or any compute resource when the path
      /// is for a host. The topology root itself is never masked.
      /// </summary>
      private static bool IsMasked(ManagedEntity entity, ManagedEntity target)
      {
         VmomiSupport.Inventory.Topology topology = entity.Service.Inventory.Topology;
         if ((Object)topology.Root == (Object)(entity))
         {
            return false;
         }

         ManagedEntity parent = topology.ParentOf(entity);

         if ((entity is Folder && parent is Datacenter)    ||
             (entity is ResourcePool && parent is ComputeResource) ||
             (target is HostSystem && entity is ComputeResource))
         {
            return true;
         }

         return false;
      }


      /// <summary>
      /// Check if the result item (search-result) and its props are masked.
      /// </summary>
      private static bool IsMaskedItem(SimpleSearchCriteria criteria, ResultItem result)
      {
         // The hosted type of the searched object type is the reference that the matched object's
         // type must be related to.
         IHostedType hostedType = HostedTypeManager.GetHostedType(criteria.ObjectType);         

         //check the matched obj
         object matchedObj = result.MatchedObject;            
         // matchedObj is non-null here because BuildResult skips items whose matched object is
         // null before calling.
         SearchableType matchedObjType = MappingManager.GetSupportedType(matchedObj.GetType());
         IHostedType matchObjHostedType = HostedTypeManager.GetHostedType(matchedObjType);            
         // An item is masked if its type is unrelated to the searched type, or if its hosted type
         // rejects the object given the item's properties.
         if (!matchObjHostedType.IsRelativeTo(hostedType) ||
             !matchObjHostedType.IsSupportedObject(matchedObj, result.Properties))
         {
            return true;
         }

         //check the other properties
         for (int i = 0; i < result.Properties.Count; i++)
         {
            // Every other property owner is checked too, against the same property list; one
            // rejection masks the whole item.
            object owner = result.Properties[i].Provider;
            
            //skip the object that is alrealy been checked
            if (owner != matchedObj)
            {
               SearchableType type = MappingManager.GetSupportedType(owner.GetType());
               IHostedType ownerHostedType = HostedTypeManager.GetHostedType(type);
               if (! ownerHostedType.IsSupportedObject(owner, result.Properties))
               {
                  return true;
               }
            }
         }
         return false;
      }
      
      /// <summary>
      /// Utility method for creating result instance from ResultsBatch.
      /// </summary>
      public static SearchResultSet BuildResult( IResultPageBuilder resultBuilder,
                                                 SimpleSearchCriteria criteria,
                                                 ResultsBatch batchResults,
                                                 IconList icons,
                                                 SearchType searchType)
      {         
         // Rows whose location cell must be filled after that service's topology is built. Keying
         // by service lets one wait be registered per service.
         Dictionary<VmomiSupport.Service, Dictionary<SearchResultRow, SearchResultColumn>> rowsToUpdate =
            new Dictionary<VmomiSupport.Service, Dictionary<SearchResultRow, SearchResultColumn>>();
         
         // Starts a new result set in the builder before any table is added.
         resultBuilder.NewResultSet(searchType);
         
         //only process the result returned by the search, ignore the rest
         int resultSize = GetMaxAllowResultsCount(searchType, batchResults);
         // Only the first resultSize items are visited; the rest still count toward
         // ActuallyReturnedRows at the end.
         for (int i = 0; i < resultSize; i++)
         {
            ResultItem result = batchResults.Results[i];

            if (result.MatchedObject == null)
            {
               continue;
            }

            //ignore masked item
            if (IsMaskedItem(criteria, result))
            {
               continue;
            }

            SearchableType type = MappingManager.GetSupportedType(result.MatchedObject.GetType());
            
            SearchResultTable table = resultBuilder.NewTable(type, criteria, icons);

            //add data
            if (result.Properties.Count > 0)
            {
               // Items with no properties get no row. NewRow may also return null, in which case
               // nothing is added for the item.
               SearchResultRow row = resultBuilder.NewRow(table, result);
               if (null != row)
               {
                  //VC info column
                  Vmomi.ManagedEntity mObj = (Vmomi.ManagedEntity)row.MatchedObject.Entity;
                  PropertyDescriptor vcDescriptor = EvteTo.VimServices.Search.Utils.VcIdPropertyDescriptor;                  
                  VmomiSupport.Service objService = mObj.Service;
                  
                  // The location column uses the object's service as its provider and the fixed
                  // negative weight.
                  SearchResultColumn vcIdCol = resultBuilder.NewColumn(table, vcDescriptor, objService, null, VC_INFO_COLUMN_WEIGHT);
                  // Only Topology2 exposes Constructed. If the cast yields null, the else branch
                  // computes the path right away.
                  VmomiSupport.Inventory.Topology2 topology = ((Vmomi.ManagedEntity)row.MatchedObject.Entity).Service.Inventory.Topology
                     as VmomiSupport.Inventory.Topology2;

                  //if topology isn't available yet, remember it to update it later  
                  if (null != topology && !topology.Constructed)
                  {
                     // This placeholder stays until the topology callback overwrites it.
                     row[vcIdCol] = InternalResource.RetrievingData;
                     if (rowsToUpdate.ContainsKey(row.MatchedObject.Entity.Service))
                     {
                        // Dictionary.Add throws if the same row is queued twice for one service.
                        rowsToUpdate[row.MatchedObject.Entity.Service].Add(row, vcIdCol);
                     }
                     else
                     {
                        Dictionary<SearchResultRow, SearchResultColumn> columns =
                           new Dictionary<SearchResultRow, SearchResultColumn>();
                        columns[row] = vcIdCol;
                        rowsToUpdate.Add(row.MatchedObject.Entity.Service, columns);
                     }
                  }
                  else
                  {
                     row[vcIdCol] = GetManagedObjectPath(row.MatchedObject.Entity);
                  }
                  
                  
                  // Properties with a null value get no column and no cell.
                  for (int j = 0; j < result.Properties.Count; j++)
                  {
                     if( result.Properties[j].Value != null)
                     {
                        SearchResultColumn column = resultBuilder.NewColumn(table, result.Properties[j].Descriptor,
                                                                            result.Properties[j].Provider, result.Properties, j);
                        row[column] = result.Properties[j].Value;
                     }
                  }
                  // The batch's ordering criteria are applied again after every row added.
                  resultBuilder.SetOrder(table, batchResults.Search.ResultsSpec.OrderingCriteria);
               }
            }
         }

         //update topology when it is up
         foreach (VmomiSupport.Service service in rowsToUpdate.Keys)
         {
            // The local copy gives each delegate its own service, rather than the shared loop
            // variable.
            VmomiSupport.Service sc = service;
            // Writes the real path into every queued location cell for this service once
            // WaitForTopologyConstruction runs it. The dictionary is not changed after this loop.
            VmomiSupport.Inventory.Utils.TopologyConstructionDelegate d = delegate()
            {
               Dictionary<SearchResultRow, SearchResultColumn> rows =
                  rowsToUpdate[sc];
               foreach (SearchResultRow row in rows.Keys)
               {
                  row[rows[row]] = GetManagedObjectPath(row.MatchedObject.Entity);
               }
            };

            VmomiSupport.Inventory.Utils.WaitForTopologyConstruction(sc, d);
         }
                                          

         SearchResultSet result1 = resultBuilder.Result;
         // Adds the full batch length, not the capped or filtered count, and adds it to whatever
         // value the set already holds.
         result1.ActuallyReturnedRows += batchResults.Results.Length;         

         return result1;
      }
   }
}
