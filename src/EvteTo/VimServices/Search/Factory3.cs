namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Factory that also creates custom property constraints.
   /// </summary>
   public interface Factory3 : Factory2
   {
      CustomPropertyConstraint NewCustomPropertyConstraint();
   }
}
