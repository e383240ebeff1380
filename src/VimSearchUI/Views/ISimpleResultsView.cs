using EvteTo.SearchControls.Views;

namespace VimSearchUI.Views
{
   /// <summary>
   /// The drop-down of the quick search: its result groups, the text that ends them, the spinner
   /// while the search runs and the link to more results.
   /// </summary>
   public interface ISimpleResultsView : ICompositeView
   {
      string SearchCompleteText { get; set; }

      bool EnableSpinner { get; set; }

      bool EnableMoreItems { get; set; }
   }
}
