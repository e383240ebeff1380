namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// The results of a search, retrieved page by page. The query runs when the first page is
   /// asked for.
   /// </summary>
   public interface Results
   {
      SearchInstance Search { get; }

      /// <summary>
      /// The first page.
      /// </summary>
      ResultsRequest RetrievePage();

      /// <summary>
      /// The page with the given 0-based number; null means the first.
      /// </summary>
      ResultsRequest RetrievePage(int? pageNumber);

      /// <summary>
      /// Retrieves the page in the background and hands it to the listener.
      /// </summary>
      void RetrievePage(int? pageNumber, ResultsListener listener);
   }
}
