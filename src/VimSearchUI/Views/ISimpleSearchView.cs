using EvteTo.SearchControls.Results;
using EvteTo.SearchControls.Views;
using VimSearchUI.Result;

namespace VimSearchUI.Views
{
   /// <summary>
   /// The quick search: its search box, the drop-down of its results, and how the results of a
   /// search are shown there.
   /// </summary>
   public interface ISimpleSearchView : IControlView
   {
      ISearchWidgetView SearchWidgetView { get; }

      ISimpleResultsView ResultView { get; }

      /// <summary>
      /// What the search box asks for now.
      /// </summary>
      SimpleSearchCriteria Criteria { get; }

      void ShowResult(SearchResultSet result);

      /// <summary>
      /// Adds a batch of results; lastBatch ends the search.
      /// </summary>
      void ShowStreamResult(SearchResultSet results, bool lastBatch);

      void ShowNoResult();
   }
}
