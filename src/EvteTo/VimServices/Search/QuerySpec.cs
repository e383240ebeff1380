namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// The query of a search: the constraint the results must match.
   /// </summary>
   public interface QuerySpec
   {
      Constraint Constraint { get; set; }
   }
}
