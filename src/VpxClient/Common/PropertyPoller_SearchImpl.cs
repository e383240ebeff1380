/*
 * Runs a search as one polling step. Each RetrieveData call turns off the base class timer, builds
 * a new search from the stored query and response specs, and asks for a results page
 * asynchronously. OnSearchComplete then passes a successful page to FirePollEvent. On an error it
 * traces it, sets the timer back to the base class's _enabled flag and hands the request to the
 * optional error handler.
 */
using System.Windows.Forms;

using QuabeVia;
using QuabeVia.Utils;
using EvteTo.VimServices;
using EvteTo.VimServices.Search;

namespace VpxClient.Common
{
   internal class PropertyPoller_SearchImpl : PropertyPoller_BaseImpl<ResultsPage>
   {
      /// <summary>
      /// Cap of 20000 results, written into the response spec by both constructors, so a
      /// caller-supplied spec has its own limit replaced.
      /// </summary>
      private int MAX_RESULTS_COUNT = 20000;

      #region Private fields
      private QuerySpec mQuerySpec;
      private ResponseSpec mResponseSpec;
      private SearchService mSearchService;
      private SearchInstance mSearch;
      private Results mResults;
      private NotifyHandler<ResultsRequest> mErrorHandler;
      #endregion

      /// <summary>
      /// This constructor builds its own response spec from the factory and sets no error handler,
      /// so search errors are only traced.
      /// </summary>
      public PropertyPoller_SearchImpl(int interval, NotifyHandler<ResultsPage> handler, bool pollOnFirstEnable, 
			     QuerySpec querySpec, SearchService searchService) : base(interval, handler, pollOnFirstEnable)
      {
         mQuerySpec = querySpec;
         mSearchService = searchService;
         mResponseSpec = mSearchService.Factory.NewResponseSpec();
         mResponseSpec.MaxResultsCount = MAX_RESULTS_COUNT;
      }
      public PropertyPoller_SearchImpl(int interval, NotifyHandler<ResultsPage> handler, NotifyHandler<ResultsRequest> errorHandler
          , bool pollOnFirstEnable, QuerySpec querySpec, ResponseSpec responseSpec, SearchService searchService)
         : base(interval, handler, pollOnFirstEnable)
      {
          mQuerySpec = querySpec;
          mSearchService = searchService;
          mResponseSpec = responseSpec;
          mResponseSpec.MaxResultsCount = MAX_RESULTS_COUNT;
          mErrorHandler = errorHandler;
      }

      public override void RetrieveData()
      {
          // Turning the timer off keeps a new poll from starting while this search is still
          // pending.
          _timer.Enabled = false;

	      mSearch  = mSearchService.Factory.NewSearch(mQuerySpec, mResponseSpec);
         mResults = mSearch.Results;
         mResults.RetrievePage(null, new ResultsListener(OnSearchComplete));
      }

		protected override void StopPolling()
		{

		}

		private void OnSearchComplete(ResultsRequest request)
		{
          if (request.Error != null)
          {
              Log.Trace(request.Error);
              // Only the error path turns the timer back on here.
              _timer.Enabled = _enabled;
              if (mErrorHandler != null)
              {
                  mErrorHandler(request);
              }
              return;
          }

			FirePollEvent(request.ResultsPage);
		}

   }
}
