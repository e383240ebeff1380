using EvteTo.VimServices.Search;
using QuabeVia.Utils;

namespace VimSearchUI.Result
{
   /// <summary>
   /// Makes the column of a table for a property, or gives the one the table already has for it.
   /// </summary>
   internal interface IResultColumnCreator
   {
      SearchResultColumn CreateColumn(SearchResultTable table, PropertyDescriptor propDescriptor, object propertyProvider, ReadOnlyList<PropertyValue> properties, int weight);
   }
}
