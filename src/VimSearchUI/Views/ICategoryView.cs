using EvteTo.SearchControls.Views;

namespace VimSearchUI.Views
{
   /// <summary>
   /// A group of the quick search results under a name, such as the property they matched.
   /// </summary>
   public interface ICategoryView : ICompositeView
   {
      string DisplayName { get; set; }

      /// <summary>
      /// How many results the group holds.
      /// </summary>
      int ResultsCount { get; }
   }
}
