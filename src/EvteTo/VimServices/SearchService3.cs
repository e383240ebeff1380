namespace EvteTo.VimServices
{
   /// <summary>
   /// The current version of the search service interface.
   /// </summary>
   public interface SearchService3 : SearchService2
   {
   }
}
