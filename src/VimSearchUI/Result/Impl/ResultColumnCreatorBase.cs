/*
 * Shared column-building step for the creators. It takes a header from the subclass, lets the
 * searched type's column metadata replace that header and the weight, then reuses or adds the
 * table's column for the property path. Subclasses supply the header text and may switch off
 * header overriding or column updates. Those two flags are handed to each new column.
 */
using System;

namespace VimSearchUI.Result.Impl
{
   using VimSearchUI.HostedTypes;

   using EvteTo.SearchControls.Configuration;
   using EvteTo.VimServices.Search;

   using QuabeVia;
   using QuabeVia.Utils;

   using Vmomi = VmomiSupport.MetaTypes.Vmomi;
   using VimSearchUI.Services;

   internal abstract class ResultColumnCreatorBase : IResultColumnCreator
   {
      public SearchResultColumn CreateColumn(SearchResultTable table, PropertyDescriptor propDescriptor, object propertyProvider, ReadOnlyList<PropertyValue> properties, int weight)
      {
         string headerName = GetHeaderName(propDescriptor, propertyProvider, properties);

         int weightValue = weight;

         IHostedType hostedType = HostedTypeManager.GetHostedType(table.SimpleSearchCriteria.ObjectType);
         PropertyPath propertyPath = propDescriptor.PathSpec;
         // When the searched type has metadata for this path, its title and weight replace both
         // the subclass header and the caller's weight.
         ColumnMetadata columnMD = hostedType[propertyPath];
         if (columnMD != null)
         {
            headerName = columnMD.Title;
            weightValue = columnMD.Weight;
         }

         PropertyPath keyPath = propDescriptor.PathSpec;
         SearchResultColumn column;
         // An existing column for the path is returned unchanged, so the header and weight worked
         // out above are discarded in that case.
         if (table.Columns.Contains(keyPath))
         {
            column = table.Columns[keyPath];
         }
         else
         {
            // The column is primary only when its path equals the searched type's name path.
            bool isPrimary = (propertyPath == hostedType.NamePath)
               ? true
               : false;

            Type providerType = propDescriptor.ProviderType;
            bool isNonVisual;
            SearchableType actualType = MappingManager.GetSupportedType(providerType);
            // When the provider maps to a different searchable type than the table's search, that
            // type's hidden list decides visibility instead of the table type's list.
            if (actualType != table.SimpleSearchCriteria.ObjectType.Type)
            {
               IHostedType ht = HostedTypeManager.GetHostedType(actualType);
               isNonVisual = ht.NonVisualProperties.Contains(propertyPath);
            }
            else
            {
               isNonVisual = hostedType.NonVisualProperties.Contains(propertyPath);
            }

            column = new SearchResultColumn(
               table,
               headerName,
               weightValue,
               MappingManager.GetSupportedType(providerType),
               propDescriptor,
               propertyProvider,
               isPrimary,
               isNonVisual,
               CanUpdateColumn,
               CanOverrideHeader);

            table.Columns.Add(column);
         }
         return column;
      }


      #region Virtual methods

      protected abstract string GetHeaderName(PropertyDescriptor propDescriptor, object propertyProvider, ReadOnlyList<PropertyValue> properties);

      protected virtual bool CanOverrideHeader
      {
         get { return true; }
      }

      protected virtual bool CanUpdateColumn
      {
         get { return true;}
      }

      #endregion
   }

}
