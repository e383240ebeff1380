namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by custom property constraints.
   /// </summary>
   internal interface CustomPropertyConstraintInternal
      : CustomPropertyConstraint,
        ConstraintInternal
   {
   }
}
