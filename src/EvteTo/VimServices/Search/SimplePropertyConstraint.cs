using QuabeVia;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Compares a property of the searched objects against values.
   /// </summary>
   public interface SimplePropertyConstraint : Constraint
   {
      PropertyPath ObjectProperty { get; set; }
      ComparisonOperator ComparisonOperator { get; set; }
      object[] ComparativeValues { get; set; }
   }
}
