namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Compares the custom field with the given key against a value.
   /// </summary>
   public interface CustomPropertyConstraint : Constraint
   {
      string ComparativeValue { get; set; }
      int? CustomPropertyKey { get; set; }
      ComparisonOperator ComparisonOperator { get; set; }
   }
}
