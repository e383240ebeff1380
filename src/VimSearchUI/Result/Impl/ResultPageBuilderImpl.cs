/*
 * Assembles one search result set. Tables are kept one per searchable type, and rows are added
 * from matched items. Columns are delegated to a creator picked by the provider's runtime type. A
 * table's sort column is set from the ordering criteria. All tables live in the single set this
 * builder owns.
 */
namespace VimSearchUI.Result.Impl
{
   using EvteTo.SearchControls.Configuration;
   using EvteTo.SearchControls.Results;
   using EvteTo.VimServices.Search;

   using VimSearchUI.Common;
   using VimSearchUI.HostedTypes;
   using VimSearchUI.Services;

   using QuabeVia;
   using QuabeVia.Utils;

   /// <summary>
   /// The result page builder impl.
   /// </summary>
   internal class ResultPageBuilderImpl : IResultPageBuilder
   {
      /// <summary>
      /// Every builder owns its own SearchResultSet instance, so tables and the search type
      /// set here stay with this builder.
      /// </summary>
      private readonly SearchResultSet _resultSet = new SearchResultSet();

      public SearchResultSet Result
      {
         get
         {
            return _resultSet;
         }
      }

      /// <summary>
      /// Returns the same set on every call rather than a new one; only its search type is
      /// assigned.
      /// </summary>
      public SearchResultSet NewResultSet(SearchType searchType)
      {
         _resultSet.SearchType = searchType;
         return _resultSet;
      }

      public SearchResultTable NewTable(
         SearchableType searchableType, 
         SimpleSearchCriteria criteria, 
         IconList icons)
      {
         IHostedType hostedType = HostedTypeManager.GetHostedType(searchableType);
         // A table already present for this type is reused, so repeated calls for the same type
         // fill one table, and the criteria and icons passed on later calls go unused.
         SearchResultTable table = _resultSet.ResultTables[searchableType];

         if (table == null)
         {
            table = new SearchResultTable(_resultSet, criteria, searchableType, hostedType.Name, icons);
            _resultSet.ResultTables.Add(table);
         }

         return table;
      }

      public SearchResultRow NewRow(
         SearchResultTable table, 
         ResultItem resultItem)
      {
         // When the table yields no row, nothing is added and null goes back to the caller.
         SearchResultRow row = table.CreateNewRow(resultItem.MatchedObject, table.TargetType);
         if (row != null)
         {
            row.Properties = resultItem.Properties;
            row.MatchedProperties = resultItem.MatchedProperties;
            table.Rows.Add(row);
         }

         return row;
      }

      public SearchResultColumn NewColumn(
         SearchResultTable table,
         PropertyDescriptor propDescriptor, 
         object propertyProvider, 
         ReadOnlyList<PropertyValue> properties,
         int weight)
      {
         // A new creator is built on each call, chosen by the provider's runtime type, so a folder
         // provider gets folder-aware headers.
         IResultColumnCreator creator = SearchResultUtil.NewResultColumnCreator(propertyProvider.GetType());
         SearchResultColumn column = creator.CreateColumn(table, propDescriptor, propertyProvider, properties, weight);
         return column;
      }

      public void SetOrder(
         SearchResultTable table, 
         OrderingCriteria orderingCriteria)
      {
         SearchResultColumn sortedBy = null;
         // Only the first applicable ordering property counts. When there is none, or no column is
         // found for it, sorting falls back to the column of the target type's name path.
         if (orderingCriteria.ApplicableProperties.Count > 0)
         {
            PropertyPath pathSpec = orderingCriteria.ApplicableProperties[0];
            sortedBy = table.Columns[pathSpec];
         }

         if (sortedBy == null)
         {
            IHostedType hostedType = HostedTypeManager.GetHostedType(table.TargetType);
            sortedBy = table.Columns[hostedType.NamePath];
         }

         table.SortedBy = sortedBy;
      }
      
   }
}
