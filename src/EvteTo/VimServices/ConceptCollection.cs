namespace EvteTo.VimServices
{
   /// <summary>
   /// The concepts a search service knows.
   /// </summary>
   public interface ConceptCollection
   {
   }
}
