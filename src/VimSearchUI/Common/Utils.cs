/*
 * Static helpers for the search UI. They count and summarize result sets, decide whether a search
 * was cut off, build display names for properties, group or filter rows, and read typed values
 * from result rows. The row limits work in pairs: GetRequestingMaxResult asks for one row more
 * than a limit, and HasMoreResults later compares the returned row count with that same limit to
 * tell whether more matches exist. FormatSearchQueryText builds on GetResultRowsCount, and
 * CreateSimpleResultItem builds on GetNameColumn. The nested VM and Host classes turn missing row
 * values into fixed fallback results.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VimSearchUI.Services;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport.MetaTypes.Vmomi;

namespace VimSearchUI.Common
{
   public static class Utils
   {
      /// <summary>
      /// Row limit for default searches; GetRequestingMaxResult requests one row more, and
      /// HasMoreResults tests the returned count against this value.
      /// </summary>
      public const int MaxDefaultSearchResultsCount = 1000;
      /// <summary>
      /// Row limit for quick searches, used in the same way as the default limit.
      /// </summary>
      public const int MaxQuickSearchResultsCount = 60;

      /// <summary>
      /// Adds up the row counts of every table in the set, so tables with 3 and 5 rows give 8; a
      /// null set gives 0.
      /// </summary>
      public static int GetResultRowsCount(VimSearchUI.Result.SearchResultSet searchResultSet)
      {
         int count = 0;
         if(searchResultSet != null)
         {
            foreach(VimSearchUI.Result.SearchResultTable table in searchResultSet.ResultTables)
            {
               count += table.Rows.Count;
            }
         }
         return count;
      }

      /// <summary>
      /// Formats the last search on the specific seach fields and index.
      /// </summary>
      /// <returns>Search result summary text.</returns>
      public static string FormatSearchQueryText(VimSearchUI.Result.SearchResultSet searchResultSet)
      {
         // The set itself must not be null. A missing or empty table list gives an empty string,
         // and the criteria are read from the first table only.
         if(searchResultSet.ResultTables == null || searchResultSet.ResultTables.Count == 0)
         {
            return string.Empty;
         }
         EvteTo.SearchControls.Results.SimpleSearchCriteria criteria = searchResultSet.ResultTables[0].SimpleSearchCriteria;
         int resultCount = Common.Utils.GetResultRowsCount(searchResultSet);
         string searchIn = string.Empty;
         // When the criteria target every type, the scope reads as the inventory; otherwise it is
         // the target type names of all tables joined by the comma separator, so tables A and B
         // give A, separator, B.
         if(criteria.ObjectType.Type == EvteTo.SearchControls.Configuration.SearchableType.Everything)
         {
            searchIn = VimSearchUI.Resources.InternalResource.Inventory;
         }
         else
         {
            string prefix = VimSearchUI.Resources.InternalResource.CommaSeparator;
            foreach(VimSearchUI.Result.SearchResultTable table in searchResultSet.ResultTables)
            {
               // The separator goes only between names, so the first name gets none.
               if(!string.IsNullOrEmpty(searchIn))
               {
                  searchIn += prefix;
               }
               searchIn += table.TargetTypeName;
            }
         }
         StringBuilder result = new StringBuilder();
         // With search text the long format is used, otherwise the short one. Both get the count,
         // a singular word only when the count is exactly 1 (so 0 takes the plural), and the
         // scope.
         if(criteria.SearchText != string.Empty)
         {
            result.AppendFormat(VimSearchUI.Resources.InternalResource.SearchQueryLongFormat,
               resultCount, (resultCount == 1) ? VimSearchUI.Resources.InternalResource.Result : VimSearchUI.Resources.InternalResource.Results,
               criteria.SearchText, searchIn);
         }
         else
         {
            result.AppendFormat(VimSearchUI.Resources.InternalResource.SearchQueryShortFormat,
               resultCount, (resultCount == 1) ? VimSearchUI.Resources.InternalResource.Result : VimSearchUI.Resources.InternalResource.Results,
               searchIn);
         }
         // Only advanced criteria with at least one property add a clause. It lists each
         // property's display name, followed by its token values, each preceded by a space.
         EvteTo.SearchControls.Results.AdvancedSearchCriteria advanced = criteria as EvteTo.SearchControls.Results.AdvancedSearchCriteria;
         if(advanced != null && advanced.AdvancedSearch.PropertyCriteria.Count > 0)
         {
            result.Append(VimSearchUI.Resources.InternalResource.Where);
            int index = 0;
            foreach(EvteTo.SearchControls.Results.PropertyCriterion propCriterion in advanced.AdvancedSearch.PropertyCriteria)
            {
               // Properties after the first are preceded by the comma separator, except the last,
               // which is preceded by the And resource; properties P1, P2 and P3 give Where P1, P2
               // And P3 in resource terms.
               if(index > 0)
               {
                  if(index == advanced.AdvancedSearch.PropertyCriteria.Count - 1)
                  {
                     result.Append(VimSearchUI.Resources.InternalResource.And);
                  }
                  else
                  {
                     result.Append(VimSearchUI.Resources.InternalResource.CommaSeparator);
                  }
               }
               result.Append(propCriterion.Property.DisplayName);
               foreach(EvteTo.SearchControls.Results.TokenCriterion token in propCriterion.TokenCriteria)
               {
                  result.Append(" ");
                  result.Append(token.Value);
               }
               index++;
            }
         }
         // The summary ends with the current local time, written in the general pattern of the
         // localized format and followed by a final dot, so it records when the text was built.
         System.Globalization.DateTimeFormatInfo dtFormat = EvteTo.Vim.Client.Common.Localization.I18N.GetDTFormat();
         string dateTime = System.DateTime.Now.ToString("G", dtFormat);
         result.AppendFormat(" {0} {1}", VimSearchUI.Resources.InternalResource.At, dateTime);
         result.Append(VimSearchUI.Resources.InternalResource.Dot);
         return result.ToString();
      }

      /// <summary>
      /// Expects results requested through GetRequestingMaxResult. A quick search returning 61 rows
      /// exceeds 60 and reports more results, while 60 rows does not. A null set and any type other
      /// than Quick and Default give false.
      /// </summary>
      public static bool HasMoreResults(VimSearchUI.Result.SearchResultSet searchResultSet)
      {
         if(searchResultSet == null)
         {
            return false;
         }
         int totalRows = searchResultSet.ActuallyReturnedRows;
         if(searchResultSet.SearchType == VimSearchUI.Result.SearchType.Quick)
         {
            return totalRows > MaxQuickSearchResultsCount;
         }
         else if(searchResultSet.SearchType == VimSearchUI.Result.SearchType.Default)
         {
            return totalRows > MaxDefaultSearchResultsCount;
         }
         else
         {
            // Full Search
            return false;
         }
      }

      /// <summary>
      /// Sizes the icon list by the number of names in the searchable-type enumeration, one slot
      /// per name, and passes the inventory icon resource and a transparent color to the factory.
      /// </summary>
      public static EvteTo.SearchControls.Configuration.IconList CreateIconList(EvteTo.SearchControls.Configuration.ConfigFactory factory)
      {
         int noOfIcons = Enum.GetNames(typeof(EvteTo.SearchControls.Configuration.SearchableType)).Length;
         EvteTo.SearchControls.Configuration.IconList iconList = factory.NewIconList(VimSearchUI.Resources.InternalResource.InventoryIcons, noOfIcons, System.Drawing.Color.Transparent);
         return iconList;
      }

      /// <summary>
      /// Appends the Properties resource after the title with a space; the output matches
      /// CreateNestedTypeName for the same input.
      /// </summary>
      public static string CreateNestedObjectTypeName(string title)
      {
         return string.Format("{0} {1}", title, VimSearchUI.Resources.InternalResource.Properties);
      }

      public static string CreateNestedTypeName(string typeName)
      {
         return string.Format("{0} {1}", typeName, VimSearchUI.Resources.InternalResource.Properties);
      }

      /// <summary>
      /// With a null or empty title, only the property title is returned; otherwise a possessive
      /// form is built, so Host and Name give Host's Name.
      /// </summary>
      public static string CreateNestedPropertyName(string title, string propertyTitle)
      {
         string formatString = string.IsNullOrEmpty(title) ? "{0}{1}" : "{0}'s {1}";
         return string.Format(formatString, title, propertyTitle);
      }

      /// <summary>
      /// Same pattern as CreateNestedPropertyName but joined by a space, so Host and Name give Host
      /// Name.
      /// </summary>
      public static string CreateSimplePropertyName(string type, string propertyTitle)
      {
         string formatString = string.IsNullOrEmpty(type) ? "{0}{1}" : "{0} {1}";
         return string.Format(formatString, type, propertyTitle);
      }

      /// <summary>
      /// Null becomes an empty string; any other value uses its own ToString.
      /// </summary>
      public static string FormatValue(object value)
      {
         if(value != null)
         {
            return value.ToString();
         }
         else
         {
            return string.Empty;
         }
      }

      /// <summary>
      /// Groups rows by the Service of their matched entity. A list is created the first time a key
      /// is seen, and rows keep their input order within each list.
      /// </summary>
      public static IDictionary<VmomiSupport.Service, IList<VimSearchUI.Result.SearchResultRow>> GroupItems(
         IEnumerable<VimSearchUI.Result.SearchResultRow> rows)
      {
         var result = new Dictionary<VmomiSupport.Service, IList<VimSearchUI.Result.SearchResultRow>>();

         foreach (VimSearchUI.Result.SearchResultRow row in rows)
         {
            var key = ((ManagedObject)row.MatchedObject.Entity).Service;

            if (!result.ContainsKey(key))
               result.Add(key, new List<VimSearchUI.Result.SearchResultRow>());

            result[key].Add(row);
         }

         return result;
      }

      /// <summary>
      /// Collects the path specs of updatable columns whose provider type equals the runtime type
      /// of the first row's entity. With no rows the matched type is null, so only columns whose
      /// provider type is null can match. The loop runs over a clone of the column collection.
      /// </summary>
      public static QuabeVia.PropertyPathArray GetPropertiesMetadata(VimSearchUI.Views.ResultList resultList)
      {
         Type matchedType = GetMatchedType(resultList);
         QuabeVia.PropertyPathArray propertyArray = new QuabeVia.PropertyPathArray(resultList.Table.Columns.Count);
         VimSearchUI.Result.SearchResultColumnCollection columns = resultList.Table.Columns.Clone();
         foreach(VimSearchUI.Result.SearchResultColumn column in columns)
         {
            if(column.Updatable && column.PropertyInfo.ProviderType == matchedType)
            {
               propertyArray.Append(column.PropertyInfo.PathSpec);
            }
         }
         return propertyArray;
      }

      /// <summary>
      /// The first row alone decides the type; an empty table gives null.
      /// </summary>
      public static Type GetMatchedType(VimSearchUI.Views.ResultList resultList)
      {
         if(resultList.Table.Rows.Count > 0)
         {
            return resultList.Table.Rows[0].MatchedObject.Entity.GetType();
         }
         return null;
      }

      ///<summary>Request n+1 results so that we know if there are more matched objects available</summary>
      public static int GetRequestingMaxResult(VimSearchUI.Result.SearchType searchType)
      {
         // Any type other than Quick and Full, including Default, falls to the default limit plus
         // one, that is 1001 rows.
         switch(searchType)
         {
         case VimSearchUI.Result.SearchType.Quick:
            return MaxQuickSearchResultsCount + 1;
         case VimSearchUI.Result.SearchType.Full:
            // Full searches ask for short.MaxValue (32767) rows instead of limit plus one, and
            // HasMoreResults never reports more for them.
            return short.MaxValue; // No limit for full search
         default:
            return MaxDefaultSearchResultsCount + 1;
         }
      }

      /// <summary>
      /// Runs the builder steps in a fixed order: the response spec first, then sorting, then the
      /// properties to retrieve, and only after that reads the finished spec back.
      /// </summary>
      public static EvteTo.VimServices.Search.ResponseSpec CreateResponseSpec(IResponseSpecBuilder builder)
      {
         builder.BuildResponseSpec();
         builder.BuildSorting();
         builder.BuildPropertiesToRetrieve();
         return builder.ResponseSpec;
      }

      /// <summary>
      /// Returns the first column whose path is either the entity name path or the datastore info
      /// name path, or null when neither is present.
      /// </summary>
      public static VimSearchUI.Result.SearchResultColumn GetNameColumn(VimSearchUI.Result.SearchResultTable table)
      {
         foreach(VimSearchUI.Result.SearchResultColumn column in table.Columns)
         {
            PropertyPath path = column.PropertyInfo.PathSpec;
            if(path == ManagedEntity.PropertyPath.Name || path == Datastore.PropertyPath.Info_.Name)
            {
               return column;
            }
         }
         return null;
      }

      /// <summary>
      /// Creates a result item with no image, the name column of the row's own table (null when
      /// that table has none) and a true flag.
      /// </summary>
      public static VimSearchUI.Views.SimpleResultListItem CreateSimpleResultItem(VimSearchUI.Result.SearchResultRow row)
      {
         VimSearchUI.Result.SearchResultColumn nameColumn = GetNameColumn(row.Table);
         VimSearchUI.SimpleSearch.SearchResultItem item = new VimSearchUI.SimpleSearch.SearchResultItem((System.Drawing.Image)null, row, nameColumn, true);
         return item;
      }

      public static VimSearchUI.Views.ICategoryView CreateCategoryView(string name)
      {
         return new VimSearchUI.SimpleSearch.CategoryControl()
         {
            DisplayName = name
         };
      }

      /// <summary>
      /// Readers for virtual machine properties of a result row; each one turns a missing (null)
      /// value into a fixed default instead of casting it.
      /// </summary>
      public static class VM
      {
         public static string GetName(VimSearchUI.Result.SearchResultRow row)
         {
            string result = String.Empty;

            PropertyPath path = VirtualMachine.PropertyPath.Name;
            var value = row[path];
            if (value != null)
               result = value.ToString();

            return result;
         }

         public static Vmomi.VirtualMachine.PowerState GetPowerState(VimSearchUI.Result.SearchResultRow row)
         {
            // A missing value yields the power state whose underlying value is 0.
            Vmomi.VirtualMachine.PowerState result = 0;

            PropertyPath path = VirtualMachine.PropertyPath.Runtime.PowerState;
            var value = row[path];
            if (value != null)
               return (Vmomi.VirtualMachine.PowerState)value;

            return result;
         }

         public static int GetRole(VimSearchUI.Result.SearchResultRow row)
         {
            // A missing fault tolerance role reads as 0.
            int result = 0;

            PropertyPath path = VirtualMachine.PropertyPath.Config.FtInfo.Role;
            var value = row[path];
            if (value != null)
               result = (int)value;

            return result;
         }

         public static Vmomi.VirtualMachine.FaultToleranceState GetFTState(VimSearchUI.Result.SearchResultRow row)
         {
            // A missing value yields the fault tolerance state whose underlying value is 0.
            Vmomi.VirtualMachine.FaultToleranceState result = 0;

            PropertyPath path = VirtualMachine.PropertyPath.Runtime.FaultToleranceState;
            var value = row[path];
            if (value != null)
               return (Vmomi.VirtualMachine.FaultToleranceState)value;

            return result;
         }

         public static object GetQuestion(VimSearchUI.Result.SearchResultRow row)
         {
            // Returns the raw question value, which is null when the row has none.
            PropertyPath path = VirtualMachine.PropertyPath.Runtime.Question;
            return row[path];
         }

         public static bool IsTemplate(VimSearchUI.Result.SearchResultRow row)
         {
            // A missing template flag reads as false.
            bool result = false;
            var value = row[VirtualMachine.PropertyPath.Config.Template];
            if (value != null)
               result = (bool)value;

            return result;
         }
      }

      /// <summary>
      /// Readers for host properties of a result row; unlike the VM readers, a missing value maps
      /// to a named enum member.
      /// </summary>
      public static class Host
      {
         public static bool IsHostInMaintenanceMode(VimSearchUI.Result.SearchResultRow row)
         {
            PropertyPath path = HostSystem.PropertyPath.Runtime.InMaintenanceMode;
            var value = row[path];

            // A missing maintenance flag reads as false.
            return (value != null && (bool)value);
         }

         public static Vmomi.HostSystem.ConnectionState GetConnectionState(VimSearchUI.Result.SearchResultRow row)
         {
            PropertyPath path = HostSystem.PropertyPath.Runtime.ConnectionState;
            var value = row[path];

            // A missing connection state is reported as notResponding.
            if (value == null)
               return Vmomi.HostSystem.ConnectionState.notResponding;

            return (Vmomi.HostSystem.ConnectionState)value;
         }

         public static Vmomi.HostSystem.PowerState GetPowerState(VimSearchUI.Result.SearchResultRow row)
         {
            PropertyPath path = HostSystem.PropertyPath.Runtime.PowerState;
            var value = row[path];

            // A missing power state is reported as unknown.
            if (value == null)
               return Vmomi.HostSystem.PowerState.unknown;

            return (Vmomi.HostSystem.PowerState)value;
         }
      }

      /// <summary>
      /// Linear search returning the value of the first entry whose provider is the same instance
      /// as provider (reference comparison through the object cast) and whose path equals the given
      /// one. It gives null when nothing matches, so a missing entry and a stored null look alike.
      /// </summary>
      public static object GetPropertyValue(ReadOnlyList<EvteTo.VimServices.Search.PropertyValue> properties,
         object provider, PropertyPath property)
      {
         foreach (var pv in properties)
            if (((object)pv.Provider == provider) && (pv.Descriptor.PathSpec == property))
               return pv.Value;

         return null;
      }

      /// <summary>
      /// Reads the folder's ChildType property and returns the first listed type that is not Folder
      /// itself. If the value is not a TypeArray or lists only folders, ComputeResource is
      /// returned.
      /// </summary>
      public static Type GetFolderChildType(ReadOnlyList<EvteTo.VimServices.Search.PropertyValue> properties,
         Vmomi.Folder folderProvider)
      {
         var value = Utils.GetPropertyValue(properties, folderProvider, VmomiSupport.MetaTypes.Vmomi.Folder.PropertyPath.ChildType);
         if (value is TypeArray)
         {
            foreach (Type folderType in (TypeArray)value)
            {
               if(folderType != typeof(Vmomi.Folder))
               {
                  return folderType;
               }
            }
         }

         // Default type in case if we don't have the actual type.
         return typeof(Vmomi.ComputeResource);
      }

      /// <summary>
      /// Lazily yields the items the predicate accepts, in their original order. Nothing runs until
      /// the result is enumerated, and the predicate is called once per item on each enumeration.
      /// </summary>
      public static IEnumerable<T> Filter<T>(IEnumerable<T> sequence,
         Predicate<T> filter)
      {
         foreach (T item in sequence)
            if (filter(item))
               yield return item;
      }
   }
}
