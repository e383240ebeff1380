namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Query specification holding the constraint of a search; the constraint must be one the
   /// search service's factory made.
   /// </summary>
   internal class QuerySpecImpl
      : QuerySpecInternal
   {
      private ConstraintInternal _constraint;

      Constraint QuerySpec.Constraint
      {
         get { return _constraint; }
         set { _constraint = (ConstraintInternal)value; }
      }

      public ConstraintInternal Constraint
      {
         get { return _constraint; }
         set { _constraint = value; }
      }
   }
}
