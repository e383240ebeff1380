using EvteTo.VimServices.Search;

namespace EvteTo.VimServices
{
   /// <summary>
   /// A search: its query, what to return, the service that performs it and its results.
   /// </summary>
   public interface SearchInstance
   {
      SearchService Source { get; }
      QuerySpec QuerySpec { get; }
      ResponseSpec ResultsSpec { get; }
      Results Results { get; }

      /// <summary>
      /// Save this search instance with a title.
      /// </summary>
      SavedSearchReference SaveAs(string title);
   }
}
