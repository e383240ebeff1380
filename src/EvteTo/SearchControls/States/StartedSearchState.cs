using EvteTo.SearchControls.Views;
using EvteTo.SearchControls.Resources;

namespace EvteTo.SearchControls.States {
   /// <summary>
   /// Summary description for StartedSearchState.
   /// </summary>
   internal class StartedSearchState : SearchState
   {
      /// <summary>
      /// The view is the only collaborator. Both Search and UpdateView forward to it, so it must be
      /// non-null before either is called.
      /// </summary>
      private readonly ISearchFormView mView;

      /// <summary>
      /// Creates a new instance
      /// </summary>
      /// <param name="view">The search form view</param>
      public StartedSearchState(ISearchFormView view)
      {
         // No null check is made here, so a null view only fails later, on the first Search or
         // UpdateView call.
         mView = view;
      }

      /// <summary>
      /// Updates the state
      /// </summary>
      public void Search()
      {
         // Search is stopped from this state
         mView.CancelSearch();
      }

      /// <summary>
      /// Updates the containing view so that it reflects the current state
      /// </summary>
      public void UpdateView()
      {
         // The command button shows the cancel text while a search runs, so the same button press
         // reaches Search and stops the search.
         mView.CommandText = InternalResource.Cancel;
         // Disable user input
         mView.EnableUserInput(false);
      }

      /// <summary>
      /// Each call returns a new instance, so callers comparing states must compare by type, not by
      /// reference.
      /// </summary>
      public static StartedSearchState CreateInstance(ISearchFormView view) {
         return new StartedSearchState(view);
      }
   }
}
