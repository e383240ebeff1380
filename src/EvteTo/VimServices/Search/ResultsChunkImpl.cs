/*
 * A chunk of streamed results for one search, with Last marking the final chunk. Internal code
 * sets the list it can change, and ResultsBatch callers get a copy of it as an array.
 */
using System.Collections.Generic;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// A chunk of streamed search results; a new chunk holds no results.
   /// </summary>
   internal class ResultsChunkImpl
      : ResultsChunkInternal
   {
      private SearchInstance _search;
      /// <summary>
      /// An empty list with capacity zero, so a chunk that is never filled reports no results
      /// instead of null.
      /// </summary>
      private IList<ResultItem> _results = new List<ResultItem>(0);
      private bool _last;

      ResultItem[] ResultsBatch.Results
      {
         get
         {
            // It copies into a new array, so callers get a snapshot that later changes to the list
            // do not reach.
            ResultItem[] results = new ResultItem[_results.Count];
            _results.CopyTo(results, 0);
            return results;
         }
      }

      public SearchInstance Search
      {
         get { return _search; }
         set { _search = value; }
      }

      public IList<ResultItem> Results
      {
         get { return _results; }
         set { _results = value; }
      }

      public bool Last
      {
         get { return _last; }
         set { _last = value; }
      }
   }
}
