/*
 * Turns a page of search results into a read-only set of ObjectView<T>, one view for each result
 * whose matched object is a T, with each property value named by its path.
 */
using System.Collections.Generic;
using QuabeVia.Utils;
using VmomiSupport.Providers;

namespace EvteTo.VimServices.Search {
   internal partial class FilterOrderObjectSetProviderImpl<T> {
      /// <summary>
      /// One view per result whose matched object is a T, holding the retrieved property values
      /// named by their paths.
      /// </summary>
      private ReadOnlySet<ObjectView<T>> BuildResult(ResultsRequest results) {
         Set<ObjectView<T>> views = new Set<ObjectView<T>>();
         // When no page came back, the method returns an empty set, not null.
         if (results.ResultsPage == null) {
            return new ImmutableSet<ObjectView<T>>(views);
         }
         foreach (ResultItem item in results.ResultsPage.Results) {
            // Results whose matched object is not a T are skipped without any error.
            T entity = item.MatchedObject as T;
            if (entity == null) {
               continue;
            }
            Vmomi.DynamicPropertyArray properties = new Vmomi.DynamicPropertyArray();
            foreach (PropertyValue value in item.Properties) {
               Vmomi.DynamicProperty property = Vmomi.DynamicProperty.NewInstance();
               // The property is named by the descriptor's path, so callers look up values by
               // path.
               property.Name = value.Descriptor.PathSpec;
               property.Val = value.Value;
               properties.Append(property);
            }
            views.Add(new ObjectView<T>(entity, properties));
         }
         // The set is wrapped so callers cannot change the result.
         return new ImmutableSet<ObjectView<T>>(views);
      }
   }
}
