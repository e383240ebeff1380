/*
 * Refreshes rows from their servers. Execute takes the matched object type and the updatable
 * property paths from the result list, then groups the rows by service. It sends each service one
 * asynchronous RetrieveContents request covering all of that service's row objects. Each reply is
 * matched back to the rows by object and written in property by property, so Execute returns
 * before any value arrives.
 */
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;
using VimSearchUI.Result;
using VimSearchUI.Views;
using PropertyCollector = Vmomi.Core.PropertyCollector;

namespace VimSearchUI.UICommands
{
   /// <summary>
   /// Reads again, from each object's server, the values of the list's updatable columns for the
   /// rows of objects a finished operation changed; the rows show the new values as they come.
   /// </summary>
   internal class ReloadCommand : IUICommand
   {
      private readonly ResultList mResultList;
      private readonly SearchResultRow[] mRows;

      public ReloadCommand(ResultList resultList, SearchResultRow[] rows)
      {
         mResultList = resultList;
         mRows = rows;
      }

      public void Execute()
      {
         System.Type matchedType = Common.Utils.GetMatchedType(mResultList);
         PropertyPathArray paths = Common.Utils.GetPropertiesMetadata(mResultList);
         // With no type or no paths there is nothing to request, so no call is made.
         if (matchedType == null || paths.Count == 0)
         {
            return;
         }
         foreach (KeyValuePair<VmomiSupport.Service, IList<SearchResultRow>> group in Common.Utils.GroupItems(mRows))
         {
            // Declared inside the loop, so each callback below keeps only its own service's rows.
            // For example, two rows on one service and one row on another give two calls, with row
            // lists of 2 and 1.
            IList<SearchResultRow> rows = group.Value;
            PropertyCollector.FilterSpec spec = PropertyCollector.FilterSpec.NewInstance();
            spec.ObjectSet = new PropertyCollector.ObjectSpecArray();
            foreach (SearchResultRow row in rows)
            {
               spec.ObjectSet.Append(PropertyCollectorOps.ToObjectSpec(row.MatchedObject.Entity));
            }
            PropertyCollector.PropertySpec propSpec = PropertyCollector.PropertySpec.NewInstance();
            propSpec.Type = matchedType;
            propSpec.PathSet = paths;
            spec.PropSet = new PropertyCollector.PropertySpecArray();
            // One property spec, listing every path for the matched type, applies to every object
            // in the set.
            spec.PropSet.Append(propSpec);
            PropertyCollector.FilterSpecArray specs = new PropertyCollector.FilterSpecArray();
            specs.Append(spec);
            group.Key.ServiceInstanceContent.PropertyCollector.RetrieveContents(specs,
               delegate(MethodInvocation invocation) { OnRetrieved(invocation, rows); });
         }
      }

      private static void OnRetrieved(MethodInvocation invocation, IList<SearchResultRow> rows)
      {
         PropertyCollector.ObjectContentArray contents = invocation.ReturnValue as PropertyCollector.ObjectContentArray;
         // A failed call, or a result that is not an ObjectContentArray, leaves all the rows
         // unchanged.
         if (invocation.Error != null || contents == null)
         {
            return;
         }
         foreach (PropertyCollector.ObjectContent content in contents)
         {
            foreach (SearchResultRow row in rows)
            {
               // Every row showing the object is updated, so duplicate rows for one entity all get
               // the values. Properties missing from the reply keep their old values.
               if (row.MatchedObject.Entity != content.Obj || content.PropSet == null)
               {
                  continue;
               }
               foreach (Vmomi.DynamicProperty property in content.PropSet)
               {
                  row[property.Name] = property.Val;
               }
            }
         }
      }
   }
}
