using QuabeVia;
using QuabeVia.Utils;

namespace VmomiSupport.Providers {
   /// <summary>
   /// A provider whose set holds only the objects that meet every filtering criterion, with the
   /// properties to retrieve read for each.
   /// </summary>
   public interface FilteredObjectSetProvider<TElement> {
      ReadOnlySet<PropertyPath> PropertiesToRetrieve { get; set; }

      ReadOnlySet<FilterCriterion> FilteringCriteria { get; set; }
   }
}
