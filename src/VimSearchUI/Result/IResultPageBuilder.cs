using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Results;
using EvteTo.VimServices.Search;
using QuabeVia;
using QuabeVia.Utils;

namespace VimSearchUI.Result
{
   /// <summary>
   /// Builds a result set from the pages of a search: a table per object type, a row per
   /// result, a column per property.
   /// </summary>
   public interface IResultPageBuilder
   {
      SearchResultSet Result { get; }

      SearchResultSet NewResultSet(SearchType searchType);

      SearchResultTable NewTable(SearchableType searchableType, SimpleSearchCriteria criteria, IconList icons);

      SearchResultRow NewRow(SearchResultTable table, ResultItem resultItem);

      SearchResultColumn NewColumn(SearchResultTable table, PropertyDescriptor propDescriptor, object propertyProvider, ReadOnlyList<PropertyValue> properties, int weight);

      void SetOrder(SearchResultTable table, OrderingCriteria orderingCriteria);
   }
}
