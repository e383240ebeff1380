using System;
using System.Collections.Generic;
using System.Threading;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Implementation of Results, Results2 and ResultsInternal interfaces. The query runs once, on
   /// the first page retrieval, and its pages are kept for the later ones.
   /// </summary>
   internal class ResultsImpl
      : ResultsInternal
   {
      private SearchInstanceInternal _search;
      private int? _totalResultsCount;
      private IDictionary<int, ResultsPage> _pages;

      SearchInstance Results.Search
      {
         get { return _search; }
      }

      public SearchInstanceInternal Search
      {
         get { return _search; }
         set { _search = value; }
      }

      public int? TotalResultsCount
      {
         get { return _totalResultsCount; }
         set { _totalResultsCount = value; }
      }

      public ResultsRequest RetrievePage()
      {
         return RetrievePage(null);
      }

      /// <summary>
      /// A page past the last one is empty. A failed query gives a request with the error and no
      /// page, and is run again on the next retrieval.
      /// </summary>
      public ResultsRequest RetrievePage(int? pageNumber)
      {
         int page = pageNumber ?? 0;
         ResultsRequestInternal request = new ResultsRequestImpl();
         request.PageOwner = this;
         try
         {
            IDictionary<int, ResultsPage> pages;
            lock (this)
            {
               if (_pages == null)
               {
                  _pages = Impl.Utils.NewResults(this);
               }
               pages = _pages;
            }

            ResultsPage resultsPage;
            if (!pages.TryGetValue(page, out resultsPage))
            {
               resultsPage = Impl.Utils.NewEmptyResultsPage(this, page);
            }
            request.ResultsPage = resultsPage;
         }
         catch (Exception e)
         {
            request.Error = e;
         }
         return request;
      }

      public void RetrievePage(int? pageNumber, ResultsListener listener)
      {
         ThreadPool.QueueUserWorkItem(delegate
         {
            listener(RetrievePage(pageNumber));
         });
      }

      /// <summary>
      /// The query's ticket is kept on the search, so cancelling the search cancels the query.
      /// </summary>
      public void RetrieveChunkedResult(ChunkResultListener listener)
      {
         _search.QueryTicket = Impl.Utils.NewStreamResults(this, listener);
      }
   }
}
