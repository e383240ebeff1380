using System.Collections.Generic;
using EvteTo.SearchControls.Views;

namespace VimSearchUI.Views
{
   /// <summary>
   /// The tabs of the results, one result list each; one tab is active.
   /// </summary>
   public interface ITabContainerView : IControlView
   {
      ITabControl ActiveTab { get; }

      IEnumerable<ITabControl> Tabs { get; }

      int TabsCount { get; }

      /// <summary>
      /// Adds a tab named displayName showing the list; the first tab added becomes active.
      /// </summary>
      ITabControl AddTab(string displayName, ResultList result);

      /// <summary>
      /// The tab whose list shows the table of that target type name, or null.
      /// </summary>
      ITabControl FindTab(string targetTypeName);
   }
}
