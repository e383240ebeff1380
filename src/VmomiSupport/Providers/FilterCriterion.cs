using QuabeVia;
using EvteTo.VimServices.Search;

namespace VmomiSupport.Providers {
   /// <summary>
   /// One condition the objects of a filtered set meet: the property, compared by the operator
   /// with the value.
   /// </summary>
   public class FilterCriterion {
      public PropertyPath Property { get; set; }

      public ComparisonOperator ComparisonOperator { get; set; }

      public object Value { get; set; }
   }
}
