namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by composite constraints.
   /// </summary>
   internal interface CompositeConstraintInternal
      : CompositeConstraint,
        ConstraintInternal
   {
   }
}
