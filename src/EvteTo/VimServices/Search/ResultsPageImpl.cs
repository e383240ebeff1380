/*
 * A numbered page of results for one search. Internal code sets the list it can change, and
 * ResultsBatch callers get a copy of it as an array.
 */
using System.Collections.Generic;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// A page of search results; a new page holds no results.
   /// </summary>
   internal class ResultsPageImpl
      : ResultsPageInternal
   {
      private SearchInstance _search;
      /// <summary>
      /// An empty list with capacity zero, so a page that is never filled reports no results
      /// instead of null.
      /// </summary>
      private IList<ResultItem> _results = new List<ResultItem>(0);
      private int _pageNumber;

      ResultItem[] ResultsBatch.Results
      {
         get
         {
            // A new array each time, so callers cannot change the page's list through it.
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

      public int PageNumber
      {
         get { return _pageNumber; }
         set { _pageNumber = value; }
      }
   }
}
