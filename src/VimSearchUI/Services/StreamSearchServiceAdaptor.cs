/*
 * Runs searches whose results are streamed back in chunks. The simple and advanced entry points
 * each build a constraint, a query spec and a response spec, then hand them to
 * DoStreamingSearchAsync. That method registers a request with RequestManager and starts
 * retrieval. Each chunk is folded into the request's result builder and posted through the
 * request's AsyncOperation, either as a ResultsReceived event or as the final completion. The
 * instance field _firstChunk is set whenever a chunked search starts, and it decides whether a
 * chunk delivers the full result set or only its changes.
 */
using System;
using System.Linq;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Results;
using EvteTo.VimServices.Search;
using VimSearchUI.Common;
using Utils = VimSearchUI.Common.Utils;
using VimSearchUI.Result;

using System.ComponentModel;
using EvteTo.VimServices;
using System.Threading;
using EvteTo.Vim.Client.Common.Localization;

namespace VimSearchUI.Services {
   //The serach service that supports streaming searchs results.
   internal class StreamSearchServiceAdaptor : SearchServiceAdaptor, IStreamSearchService {
      //Indicates whether results is the first chunk.
      private bool _firstChunk;
      public StreamSearchServiceAdaptor(VmomiSupport.Service service)
         : base(service) { }

      #region IStreamSearchService Members

      // Raised when a chunk of streamed search results arrives.
      public event EventHandler<SearchResultEventArgs> ResultsReceived;

      /// <summary>
      /// Event args are built only when a handler is attached; handlers run on the thread that
      /// calls this method.
      /// </summary>
      protected virtual void OnResultsReceived(Guid searchTaskId, SearchResultSet searchResultSet) {
         if (ResultsReceived != null) {
            SearchResultEventArgs e = new SearchResultEventArgs(searchTaskId, searchResultSet);
            ResultsReceived(this, e);
         }
      }

      //Initiates an async streaming search operation.
      private void DoStreamingSearchAsync(
            SimpleSearchCriteria criteria, QuerySpec querySpec, ResponseSpec responseSpec,
            Guid searchId, SearchType searchType) {
         // CreateOperation captures the caller's synchronization context, so later Post and
         // PostOperationCompleted calls run their callbacks there, with searchId as the user
         // state.
         AsyncOperation asyncOp = AsyncOperationManager.CreateOperation(searchId);

         SearchInstance search = SearchService.Factory.NewSearch(querySpec, responseSpec);
         IResultPageBuilder resultBuilder = SearchResultUtil.NewResultBuilder();
         SearchContext context = new SearchContext(criteria, searchType, resultBuilder);
         SearchRequest request = new SearchRequest(searchId, asyncOp, search, context);
         // The request must be registered before retrieval starts, because the chunk callback
         // finds it again through RequestManager by its search.
         RequestManager.AddRequest(request);

         // Only Results2 supports chunked retrieval; other result types fall back to retrieving a
         // single page with a null page argument.
         if (search.Results is Results2) {
            // The callback will be invoked repeatedly until all search data are received.
            _firstChunk = true;
            ((Results2)search.Results).RetrieveChunkedResult(OnResultsChunkedRetrieval);
         } else {
            search.Results.RetrievePage(null, OnResultsPageRetrieval);
         }
      }

      //The callback when search results chunks received.
      private void OnResultsChunkedRetrieval(ChunkResultsRequest request) {
         // A chunk whose search has no registered request is ignored.
         SearchRequest searchRequest = RequestManager.SeekRequest(((ResultsBatch)request.ResultsChunk).Search);
         if (searchRequest == null) {
            return;
         }
         try {
            // The canceled flag is passed along in the event args; building and posting of the
            // chunk still go ahead.
            bool canceled = RequestManager.IsCanceledRequest(searchRequest);
            object userState = searchRequest.AsyncOperation.UserSuppliedState;
            IconList icons = Utils.CreateIconList(SearchSpec.Factory);
            // Set thread locale to ensure the correct locale is used when
            // loading column meta data from server.
            Thread.CurrentThread.CurrentUICulture = I18N.GetLocale();
            IResultPageBuilder resultBuilder = searchRequest.Context.ResultBuilder;
            // Every chunk is built into the same builder, so its result accumulates rows across
            // chunks.
            ResultManager.BuildResult(resultBuilder, searchRequest.Context.Criteria,
               request.ResultsChunk, icons, searchRequest.Context.SearhType);

            SearchResultSet resultSet;
            // For example, the first chunk yields the whole accumulated set. Because AcceptChanges
            // runs after each chunk, GetChanges on the second chunk reports only the rows that
            // chunk added or changed.
            if (_firstChunk) {
               resultSet = resultBuilder.Result;
               _firstChunk = false;
            } else {
               // Get changes for inner binding
               resultSet = resultBuilder.Result.GetChanges();
            }
            AsyncSearchCompletedEventArgs args = new AsyncSearchCompletedEventArgs(
               resultSet, searchRequest.SearchId, request.Error, canceled, userState);

            // Intermediate chunks raise ResultsReceived. The last chunk ends the AsyncOperation,
            // after which it accepts no more posts.
            if (!request.ResultsChunk.Last) {
               // Notifies the arrival of a chunk of search results.
               searchRequest.AsyncOperation.Post(OnResultsChunkReceived, args);
            }
            else {
               searchRequest.AsyncOperation.PostOperationCompleted(OnSearchFinished, args);
            }
            resultBuilder.Result.AcceptChanges();
         }
         finally {
            // Delay 1/10 second to allow time to process the result set.
            Thread.Sleep(100);
            // Clean user record when done.
            if (request.ResultsChunk.Last) {
               // This sits in finally, so the request is dropped after the last chunk even if
               // building the result throws.
               RequestManager.RemoveRequest(searchRequest.SearchId);
            }
         }
      }

      //The callback when sether results chunk is avalible.
      private void OnResultsChunkReceived(object state) {
         // Any error in the args is handed to ExceptionManager before the chunk is raised as an
         // event.
         AsyncSearchCompletedEventArgs resultSetArgs = state as AsyncSearchCompletedEventArgs;
         if (resultSetArgs != null) {
            ExceptionManager.HandleException(resultSetArgs.Error);
            OnResultsReceived(resultSetArgs.SearchTaskId, resultSetArgs.ResultSet);
         }
      }

      /// <summary>
      /// If no constraint can be built from the criteria, the method returns without registering a
      /// request or raising any event.
      /// </summary>
      public void StreamSimpleSearchAsync(SimpleSearchCriteria criteria, Guid searchId,
            SearchType searchType) {
         Constraint constraint =
            ConstraintFactory.CreateSimpleConstraint(criteria);
         if (constraint == null) {
            return;
         }
         QuerySpec querySpec = SearchService.Factory.NewQuerySpec();
         querySpec.Constraint = constraint;
         // The maximum number of results requested depends on the search type.
         int requestingMaxResult = Utils.GetRequestingMaxResult(searchType);
         // Test if the search target is QueryHostedType.
         HostedTypes.IHostedType hostedType = HostedTypeManager.GetHostedType(constraint.SearchTarget);
         SimpleResponseSpecBuilder respSpecBuilder =
            new SimpleResponseSpecBuilder(SearchService, requestingMaxResult, hostedType);
         ResponseSpec responseSpec = Utils.CreateResponseSpec(respSpecBuilder);
         DoStreamingSearchAsync(criteria, querySpec, responseSpec, searchId, searchType);
      }

      /// <summary>
      /// Works like the simple search, but its response spec also carries the column to order
      /// results by.
      /// </summary>
      public void StreamAdvancedSearchAsync(AdvancedSearchCriteria criteria,
            SearchResultColumn orderedBy, Guid searchId, SearchType searchType) {
         Constraint constraint =
            ConstraintFactory.CreateAdvancedConstraint(criteria);
         if (constraint == null) {
            return;
         }
         QuerySpec querySpec = SearchService.Factory.NewQuerySpec();
         querySpec.Constraint = constraint;
         int requestingMaxResult = Utils.GetRequestingMaxResult(searchType);
         // Test if the search target is QueryHostedType.
         HostedTypes.IHostedType hostedType = HostedTypeManager.GetHostedType(constraint.SearchTarget);
         AdvancedResponseSpecBuilder respSpecBuilder =
            new AdvancedResponseSpecBuilder(SearchService, requestingMaxResult,
            hostedType, orderedBy);
         ResponseSpec responseSpec = Utils.CreateResponseSpec(respSpecBuilder);
         DoStreamingSearchAsync(criteria, querySpec, responseSpec, searchId, searchType);
      }
      #endregion
   }
}
