using EvteTo.SearchControls.Views;
using EvteTo.SearchControls.Resources;

namespace EvteTo.SearchControls.States {
   /// <summary>
   /// Summary description for StoppedSearchState.
   /// </summary>
   internal class StoppedSearchState : SearchState
   {
      /// <summary>
      /// The view receives the start request and the display changes. This state keeps no other
      /// data.
      /// </summary>
      private readonly ISearchFormView mView;

      /// <summary>
      /// Creates a new instance
      /// </summary>
      /// <param name="view">The search form view</param>
      /// <pre>view != null</pre>
      /// <post>Instance created</post>
      public StoppedSearchState(ISearchFormView view)
      {
         // The documented precondition that the view is not null is not enforced, so breaking it
         // fails only on the first Search or UpdateView call.
         mView = view;
      }

      /// <summary>
      /// Updates the state
      /// </summary>
      public void Search()
      {
         // Search from this state
         mView.StartSearch();
      }

      /// <summary>
      /// Updates the containing view so that it reflects the current state
      /// </summary>
      public void UpdateView()
      {
         // This is the opposite of the started state. The button shows the search text and input
         // is re-enabled, so that criteria can be edited before the next start.
         mView.CommandText = InternalResource.Search;
         // Enable user input
         mView.EnableUserInput(true);
      }

      /// <summary>
      /// Like the started state, this returns a new instance on every call rather than a shared
      /// one.
      /// </summary>
      public static StoppedSearchState CreateInstance(ISearchFormView view) {
         return new StoppedSearchState(view);
      }
   }
}
