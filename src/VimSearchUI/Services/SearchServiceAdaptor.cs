/*
 * Adapts one service's search service to the UI's search contract, offering simple and advanced
 * searches in blocking and asynchronous forms. Each search turns criteria into a constraint and
 * returns early when none can be built. It then wraps the constraint in a query spec with a
 * response spec sized by search type and runs it. Blocking searches fetch one page and build the
 * result set on the calling thread, showing any exception in a dialog. Asynchronous searches
 * register a request keyed by search id and fetch a page with a callback. The callback builds the
 * results and posts completion through the AsyncOperation, which raises SearchCompleted.
 * Cancelling removes the request, so a late page is dropped.
 */
using EvteTo.VimServices;
using EvteTo.VimServices.Search;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Results;

using VimSearchUI.Common;
using VimSearchUI.Result;
using VimSearchUI.Services.Impl;
using VimSearchUI.Services;

using VmomiSupport;
using System.ComponentModel;
using System;
using System.Runtime.CompilerServices;
using Vmomi;
using System.Threading;
using VpxClientCommon;
using VimSearchUI.HostedTypes;

namespace VimSearchUI.Services
{
   internal class SearchServiceAdaptor : ISearchService
   {   
      /// <summary>
      /// The searchable type set as the default when the spec is built.
      /// </summary>
      private const SearchableType DEFAULT_TYPE = SearchableType.Everything;

      private readonly SearchService mSearchService = null;
      private readonly ISearchSpecBuilder mBuilder = null;
      private readonly SearchSpec mSearchSpec = null;
      private readonly IConstraintFactory mConstraintFactory = null;
      /// <summary>
      /// Holds in-flight asynchronous requests, looked up by search id and by search instance; a
      /// missing entry makes a late page callback do nothing.
      /// </summary>
      private readonly IRequestManager mRequestManager = null;

      #region protected properties

      protected SearchService SearchService
      {
         get { return mSearchService; }
      }

      protected IRequestManager RequestManager
      {
         get { return mRequestManager; }
      }

      protected SearchSpec SearchSpec
      {
         get { return mSearchSpec; }
      }

      protected IConstraintFactory ConstraintFactory
      {
         get { return mConstraintFactory; }
      }
      #endregion

      #region constuctor
      /// <summary>
      /// The search service comes from the multi-service group of the given service; the spec, spec
      /// builder, constraint factory and request manager are created here.
      /// </summary>
      public SearchServiceAdaptor(VmomiSupport.Service service)
      {
         MultiServiceGroup msg = VmomiSupport.ServiceManager.MultiServiceGroupFor(service);
         mSearchService = msg.SearchService;

         mSearchSpec = SearchSpec.NewInstance();
         mBuilder = new SearchSpecBuilderImpl(mSearchService, mSearchSpec);
         mConstraintFactory = new ConstraintFactoryImpl( mSearchService );         
         mRequestManager = new RequestManagerImpl();
      }
      #endregion

      #region searchCompleted event
      private EventHandler<SearchResultEventArgs> m_SearchCompleted;
      public event EventHandler<SearchResultEventArgs> SearchCompleted
      {
         // Synchronized add and remove lock the instance, so concurrent subscribers cannot
         // overwrite each other's change to the delegate.
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            m_SearchCompleted += value;
         }

         [MethodImpl(MethodImplOptions.Synchronized)]
         remove
         {
            m_SearchCompleted -= value;
         }
      }

      /// <summary>
      /// With no subscribers, nothing is raised.
      /// </summary>
      private void OnSearchCompleted( Guid searchId, SearchResultSet searchResultSet )
      {
         if( null != m_SearchCompleted )
         {
            SearchResultEventArgs e = new SearchResultEventArgs( searchId, searchResultSet );
            m_SearchCompleted(this, e);
         }
      }
      #endregion

      #region private DoSearchAsync

      private void DoSearchAsync(SimpleSearchCriteria criteria,
                                 QuerySpec querySpec, ResponseSpec responseSpec, 
                                 Guid searchId, SearchType searchType)
      {
         // The operation captures the current synchronization context, so PostOperationCompleted
         // later runs OnSearchFinished through that context. Its user state is the search id.
         AsyncOperation asyncOp = AsyncOperationManager.CreateOperation(searchId);

         SearchInstance searchInstance = mSearchService.Factory.NewSearch(querySpec, responseSpec);

         IResultPageBuilder resultBuilder = SearchResultUtil.NewResultBuilder();
         SearchContext context = new SearchContext(criteria, searchType, resultBuilder);

         SearchRequest request = new SearchRequest(searchId, asyncOp, searchInstance, context);
         // The request must be registered before RetrievePage, because the callback finds it
         // through the request manager.
         mRequestManager.AddRequest(request);

         // OnResultsPageRetrieval handles this one page and removes the request when it is done.
         searchInstance.Results.RetrievePage(null, OnResultsPageRetrieval);
      }

      #endregion

      #region private DoSearch

      protected SearchResultSet DoSearch(SimpleSearchCriteria criteria,
                                         QuerySpec querySpec,
                                         ResponseSpec responseSpec,
                                         SearchType searchType)
      {
         SearchInstance searchInstance = mSearchService.Factory.NewSearch(querySpec, responseSpec);
         return DoSearchInternal(criteria, searchInstance, null, searchType);
      }

      private SearchResultSet DoSearchInternal(SimpleSearchCriteria criteria,
                                               SearchInstance searchInstance,
                                               int? pageNumber,
                                               SearchType searchType)
      {
         // This empty set is what callers get when anything in the try block throws.
         SearchResultSet searchResultSet = SearchResultSet.Empty;
         try
         {
            // send the search request        
            ResultsRequest rrequest = searchInstance.Results.RetrievePage(pageNumber);

            // get the icon list and create a result builder            

            IconList icons = VimSearchUI.Common.Utils.CreateIconList(mSearchSpec.Factory);
            IResultPageBuilder resultBuilder = SearchResultUtil.NewResultBuilder();

            // BuildResult's return value is not used; its return value is resultBuilder.Result,
            // which the next line reads directly.
            ResultManager.BuildResult(resultBuilder, criteria, rrequest.ResultsPage,
                                      icons, searchType);

            searchResultSet = resultBuilder.Result;
            searchResultSet.AcceptChanges();
         }
         catch (System.Exception ex)
         {
            // The exception is shown to the user and not rethrown, so callers still get a result.
            ExceptionManager.HandleException(ex);
         }

         return searchResultSet;
      }
      #endregion

      #region OnResultsPageRetrieval, OnSearchFinished
      protected virtual void OnResultsPageRetrieval(ResultsRequest request)
      {
         //see if the search has been canceled by user               
         SearchRequest searchRequest = mRequestManager.SeekRequest(request.PageOwner.Search);         
         // The request is gone because it was cancelled or already completed, so the page is
         // ignored and nothing is posted.
         if (searchRequest == null)
         {            
            return;
         }      

         try 
	      {
            Guid searchId = searchRequest.SearchId;
            // Passed through as the Cancelled flag of the completion args.
            bool bCanceled = mRequestManager.IsCanceledRequest(searchRequest);            	    
            // This is the search id that DoSearchAsync passed to CreateOperation.
            object userObj = searchRequest.AsyncOperation.UserSuppliedState;
            
            AsyncSearchCompletedEventArgs args;
	            
            // An error is posted on its own with a null result only when the page holds no rows;
            // otherwise it travels with the rows in the single completion below.
            if (request.Error != null &&
                (request.ResultsPage == null || request.ResultsPage.Results.Length == 0))
            {            
               args = new AsyncSearchCompletedEventArgs(null,
               searchId, request.Error,
               bCanceled, userObj);

               searchRequest.AsyncOperation.PostOperationCompleted(OnSearchFinished, args);
            }
            
            //if error occured, there may be a result still
	         ResultsPage resultPage = request.ResultsPage;            
           // A null page is treated as holding no rows.
           if (request.Error == null || (resultPage != null && resultPage.Results.Length > 0))
            {  
               IconList icons = VimSearchUI.Common.Utils.CreateIconList(mSearchSpec.Factory);
               // The UI culture is set on this callback thread before building, so resource
               // strings such as the placeholder and path separator are read for the client's
               // locale.
               Thread.CurrentThread.CurrentUICulture = EvteTo.Vim.Client.Common.Localization.I18N.GetLocale();
               ResultManager.BuildResult(searchRequest.Context.ResultBuilder,
                  searchRequest.Context.Criteria,
                  resultPage, icons,
                  searchRequest.Context.SearhType);

               SearchResultSet result = searchRequest.Context.ResultBuilder.Result;
               args = new AsyncSearchCompletedEventArgs(result,
               searchId,
               request.Error,
               bCanceled, userObj);

               // AcceptChanges runs before the args are posted, so the UI thread receives a
               // settled result set.
               result.AcceptChanges();
               searchRequest.AsyncOperation.PostOperationCompleted(OnSearchFinished, args);
            }

	      }
	      finally 
	      {
	         // Removed whether building succeeds or throws. An exception from BuildResult still
	         // leaves this method after removal, with nothing posted.
	         mRequestManager.RemoveRequest(searchRequest.SearchId);	         
	      }
      }

      /// <summary>
      /// Runs through the synchronization context captured at operation creation. It shows any
      /// error, then raises SearchCompleted even on error, with a null set when the page held no
      /// rows.
      /// </summary>
      protected virtual void OnSearchFinished(Object state)
      {
         AsyncSearchCompletedEventArgs e = state as AsyncSearchCompletedEventArgs;
         if (e != null)
         {
            // When Error is null, HandleException does nothing.
            ExceptionManager.HandleException(e.Error);
            OnSearchCompleted(e.SearchTaskId, e.ResultSet);
         }
      }

      #endregion

      #region public methods...
      /// <summary>
      /// Runs these builder steps in this order on the one spec builder owned by this adaptor, then
      /// returns its spec.
      /// </summary>
      public SearchSpec CreateSearchSpec()
      {
         mBuilder.BuildIcons();
         mBuilder.BuildTypes();
         mBuilder.SetDefaultType(DEFAULT_TYPE);
         mBuilder.ConfigureEmpty();
         return mBuilder.Spec;
      }
      #region simple search
      /// <summary>
      /// Returns null when no constraint can be built, which differs from the empty set returned
      /// when the search itself throws.
      /// </summary>
      public SearchResultSet SimpleSearch(SimpleSearchCriteria criteria, SearchType searchType)
      {
         Constraint constraint = mConstraintFactory.CreateSimpleConstraint(criteria);
         if (null == constraint)
         {
            return null;
         }

         // build search request and response
         QuerySpec querySpec    = mSearchService.Factory.NewQuerySpec();
         querySpec.Constraint   = constraint;

         // The count requested from the server depends on the search type; ResultManager then
         // applies its own local cap.
         int maxResult = VimSearchUI.Common.Utils.GetRequestingMaxResult(searchType);

         // The hosted type is picked from the constraint's search target; an unlisted target
         // resolves to Everything.
         IHostedType hostedType = HostedTypeManager.GetHostedType(constraint.SearchTarget);
         SimpleResponseSpecBuilder builder = new SimpleResponseSpecBuilder(mSearchService, maxResult, hostedType);

         ResponseSpec responseSpec = VimSearchUI.Common.Utils.CreateResponseSpec(builder);
         

         return DoSearch(criteria, querySpec, responseSpec, searchType);
      }
      #endregion      

      #region advanced search
      public SearchResultSet AdvancedSearch(AdvancedSearchCriteria criteria, 
                                            SearchResultColumn orderedBy,
                                            SearchType searchType)
      {
         Constraint constraint = mConstraintFactory.CreateAdvancedConstraint(criteria);
         if( null == constraint )
         {
            return null;
         }

         // build search request and response
         QuerySpec querySpec = mSearchService.Factory.NewQuerySpec();
         querySpec.Constraint = constraint;

         int maxResult = VimSearchUI.Common.Utils.GetRequestingMaxResult(searchType);

         IHostedType hostedType = HostedTypeManager.GetHostedType(constraint.SearchTarget);
         // orderedBy is given only to the response spec builder.
         AdvancedResponseSpecBuilder builder = new AdvancedResponseSpecBuilder(mSearchService, maxResult, hostedType, orderedBy);

         ResponseSpec responseSpec = VimSearchUI.Common.Utils.CreateResponseSpec(builder);

         return DoSearch(criteria, querySpec, responseSpec, searchType);
      }
      #endregion

      #region simple Async search        
      /// <summary>
      /// Returns without raising SearchCompleted when no constraint can be built, so a caller
      /// waiting for completion receives none for that id.
      /// </summary>
      public void SimpleSearchAsync(SimpleSearchCriteria criteria, System.Guid searchId, SearchType searchType)
      {
         Constraint constraint = mConstraintFactory.CreateSimpleConstraint(criteria);
         if (null == constraint)
         {
            return;
         }

         // build search request and response
         QuerySpec querySpec = mSearchService.Factory.NewQuerySpec();
         querySpec.Constraint = constraint;

         int maxResult = VimSearchUI.Common.Utils.GetRequestingMaxResult(searchType);

         IHostedType hostedType = HostedTypeManager.GetHostedType(constraint.SearchTarget);
         SimpleResponseSpecBuilder builder = new SimpleResponseSpecBuilder(mSearchService, maxResult, hostedType);

         ResponseSpec responseSpec = VimSearchUI.Common.Utils.CreateResponseSpec(builder);

         DoSearchAsync(criteria, querySpec, responseSpec, searchId, searchType);         
      }
      #endregion

      #region Advanced Async search
      public void AdvancedSearchAsync(AdvancedSearchCriteria criteria, 
                                      SearchResultColumn orderedBy, 
                                      System.Guid searchId, SearchType searchType)
      {
         Constraint constraint = mConstraintFactory.CreateAdvancedConstraint(criteria);
         if (null == constraint)
         {
            return;
         }

         // build search request and response
         QuerySpec querySpec = mSearchService.Factory.NewQuerySpec();
         querySpec.Constraint = constraint;

         int maxResult = VimSearchUI.Common.Utils.GetRequestingMaxResult(searchType);

         IHostedType hostedType = HostedTypeManager.GetHostedType(constraint.SearchTarget);
         AdvancedResponseSpecBuilder builder = new AdvancedResponseSpecBuilder(mSearchService, maxResult, hostedType, orderedBy);

         ResponseSpec responseSpec = VimSearchUI.Common.Utils.CreateResponseSpec(builder);

         DoSearchAsync(criteria, querySpec, responseSpec, searchId, searchType);
      }
      #endregion

      #region cancel Async 
      /// <summary>
      /// Unknown ids are ignored. Only a SearchInstance2 is cancelled on the server; any other
      /// instance is just forgotten, and its later page is dropped because the request is gone.
      /// </summary>
      public void CancelSearchAsync(System.Guid searchId)
      {
         SearchRequest request = mRequestManager.SeekRequest(searchId);
         if (null != request)
         {
            if (request.SearchInstance is SearchInstance2)
            {               
               ((SearchInstance2)request.SearchInstance).Cancel();
            }
            mRequestManager.RemoveRequest(searchId);
         }         
      }      
      #endregion

      #endregion
   }

   #region AsyncSearchCompletedEventArgs
   #region AsyncSearchCompletedEventArgs
   /// <summary>
   /// Completion args that add the result set and search id to the base class's error, cancelled
   /// flag and user state.
   /// </summary>
   internal class AsyncSearchCompletedEventArgs : AsyncCompletedEventArgs      
   {
      private readonly SearchResultSet mSearchResultSet;      
      private readonly Guid mSearchTaskId;

      public Guid SearchTaskId
      {
         get { return mSearchTaskId; }
      }

      public SearchResultSet ResultSet
      {
         get
         {
            return mSearchResultSet;
         }
      }

      public AsyncSearchCompletedEventArgs(SearchResultSet resultSet, Guid searchTaskId,
                                          Exception error, bool cancelled, object userState)
         : base(error, cancelled, userState)         
      {
         mSearchTaskId = searchTaskId;         
         mSearchResultSet = resultSet;         
      }
   }
   #endregion   
   #endregion AsyncSearchCompletedEventArgs
}
