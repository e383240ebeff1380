using System;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// The outcome of retrieving a page of results: the page, or the error met.
   /// </summary>
   public interface ResultsRequest
   {
      Results PageOwner { get; }
      ResultsPage ResultsPage { get; }
      Exception Error { get; }
   }
}
