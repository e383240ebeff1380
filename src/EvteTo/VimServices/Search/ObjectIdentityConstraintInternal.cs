namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by object identity constraints.
   /// </summary>
   internal interface ObjectIdentityConstraintInternal
      : ObjectIdentityConstraint,
        ConstraintInternal
   {
   }
}
