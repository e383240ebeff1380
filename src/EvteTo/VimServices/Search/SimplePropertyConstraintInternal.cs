namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by simple property constraints.
   /// </summary>
   internal interface SimplePropertyConstraintInternal
      : SimplePropertyConstraint,
        ConstraintInternal
   {
   }
}
