namespace EvteTo.VimServices
{
   /// <summary>
   /// The searches saved with a search service.
   /// </summary>
   public interface SavedSearchCollection
   {
   }
}
