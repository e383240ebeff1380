namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// How nested constraints are joined.
   /// </summary>
   public enum ConstraintConjoiner
   {
      And,
      Or
   }
}
