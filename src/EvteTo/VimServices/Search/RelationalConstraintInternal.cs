namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by relational constraints.
   /// </summary>
   internal interface RelationalConstraintInternal
      : RelationalConstraint,
        ConstraintInternal
   {
   }
}
