namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// A page of the results of a search.
   /// </summary>
   public interface ResultsPage : ResultsBatch
   {
   }
}
