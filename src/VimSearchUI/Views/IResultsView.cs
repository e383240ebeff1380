using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Views;
using VimSearchUI.Result;

namespace VimSearchUI.Views
{
   /// <summary>
   /// The view of the search results: a tab with a result list per object type, a header with
   /// the result count and the query text, and a refresh link.
   /// </summary>
   public interface IResultsView : ICompositeView, IFlatView, IInitializedState
   {
      ITabContainerView TabContainerView { get; }

      bool HeaderVisible { get; set; }

      bool RefreshAvailable { get; set; }

      int ResultsCount { get; set; }

      string SearchQueryText { get; set; }

      /// <summary>
      /// A new list for the rows of the table, whose user actions reach this view's controller.
      /// </summary>
      ResultList CreateResultListView(SearchResultTable resultTable);

      void UpdateRows(SearchResultRow[] affectedRows);

      void DeleteRows(SearchResultRow[] affectedRows);

      void EditSelectedRow();
   }
}
