/*
 * Column creator for service providers. The column gets a fixed resource header, the table's
 * target type and the caller's weight, with no hosted-type metadata lookup and no use of the
 * properties.
 */
namespace VimSearchUI.Result.Impl
{
   using EvteTo.VimServices.Search;

   using QuabeVia;
   using QuabeVia.Utils;

   /// <summary>
   /// The vc id result column creator.
   /// </summary>
   internal class VcIdResultColumnCreatorImpl : IResultColumnCreator
   {
      public SearchResultColumn CreateColumn(SearchResultTable table, PropertyDescriptor propDescriptor, object propertyProvider, ReadOnlyList<PropertyValue> properties, int weight)
      {
         PropertyPath keyPath = propDescriptor.PathSpec;
         SearchResultColumn column;
         if (table.Columns.Contains(keyPath))
         {
            column = table.Columns[keyPath];
         }
         else
         {
            // New columns are neither primary nor hidden, may be updated and do not allow header
            // overriding; an existing column for the path is returned unchanged.
            column = new SearchResultColumn(
               table,
               Resources.InternalResource.VCInfo, 
               weight, 
               table.TargetType, 
               propDescriptor, 
               propertyProvider,
               false,
               false,
               true,
               false);

            table.Columns.Add(column);
         }

         return column;

      }
   }
}
