using System.Collections.Generic;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by results of search performed by search service.
   /// </summary>
   internal interface ResultsBatchInternal : ResultsBatch
   {
      /// <summary>
      /// Search that returned the results.
      /// </summary>
      SearchInstance Search { get; set; }


      /// <summary>
      /// Container for the results returned by the search.     
      /// </summary>
      IList<ResultItem> Results { get; set; }
   }
}
