using System;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Controllers;
using VimSearchUI.Result;
using VimSearchUI.Services;
using VimSearchUI.Views;

namespace VimSearchUI.Controllers
{
   /// <summary>
   /// Runs the quick search of a view's search box in the background through the streaming
   /// search service of the connection, and hands the view each batch of results as it arrives.
   /// Only the last search started is shown.
   /// </summary>
   public class SimpleSearchController : Controller<ISimpleSearchView>
   {
      private readonly StreamSearchServiceAdaptor mSearchService;
      private Guid mSearchId = Guid.Empty;
      private bool mResultsShown;

      public SimpleSearchController(ISimpleSearchView view, VmomiSupport.Service service)
         : base(view)
      {
         mSearchService = new StreamSearchServiceAdaptor(service);
         mSearchService.ResultsReceived += SearchService_ResultsReceived;
         mSearchService.SearchCompleted += SearchService_SearchCompleted;
      }

      /// <summary>
      /// The searchable types of the connection, for the search box.
      /// </summary>
      public SearchSpec CreateSearchSpec()
      {
         return mSearchService.CreateSearchSpec();
      }

      /// <summary>
      /// Searches for the view's criteria; a search still running is cancelled first.
      /// </summary>
      public void StartSearch()
      {
         CancelSearch();
         mSearchId = Guid.NewGuid();
         mResultsShown = false;
         mSearchService.StreamSimpleSearchAsync(View.Criteria, mSearchId, SearchType.Quick);
      }

      public void CancelSearch()
      {
         if (mSearchId != Guid.Empty)
         {
            mSearchService.CancelSearchAsync(mSearchId);
            mSearchId = Guid.Empty;
         }
      }

      private void SearchService_ResultsReceived(object sender, SearchResultEventArgs e)
      {
         if (e.SearchId == mSearchId && e.ResultSet != null)
         {
            mResultsShown = true;
            View.ShowStreamResult(e.ResultSet, false);
         }
      }

      private void SearchService_SearchCompleted(object sender, SearchResultEventArgs e)
      {
         if (e.SearchId != mSearchId)
         {
            return;
         }
         mSearchId = Guid.Empty;
         SearchResultSet resultSet = e.ResultSet ?? SearchResultSet.Empty;
         if (!mResultsShown && Common.Utils.GetResultRowsCount(resultSet) == 0)
         {
            View.ShowNoResult();
         }
         else
         {
            View.ShowStreamResult(resultSet, true);
         }
      }
   }
}
