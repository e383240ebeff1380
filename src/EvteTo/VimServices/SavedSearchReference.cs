namespace EvteTo.VimServices
{
   /// <summary>
   /// Reference to a search saved under a title.
   /// </summary>
   public interface SavedSearchReference
   {
   }
}
