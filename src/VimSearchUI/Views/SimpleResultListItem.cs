using EvteTo.SearchControls.Views;

namespace VimSearchUI.Views
{
   /// <summary>
   /// One result in the quick search drop-down.
   /// </summary>
   public interface SimpleResultListItem : IControlView
   {
   }
}
