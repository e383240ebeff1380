/*
 * Controls one category of the simple search view. It turns result rows into result items, keeps
 * them in its own list and adds each one to the view, so ResultsCount is the number of items
 * appended so far. Populate sets the category name and then appends, and repeated calls keep
 * adding without clearing earlier items.
 */
using System.Collections.Generic;
using VimSearchUI.Common;
using VimSearchUI.Result;
using VimSearchUI.Services;
using VimSearchUI.SimpleSearch;
using VimSearchUI.Views;
using QuabeVia;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Controllers;

namespace VimSearchUI.Controllers
{
   internal class SimpleSearchCategoryController : Controller<ICategoryView>
   {
      #region Internal data

      private readonly List<SimpleResultListItem> _items = new List<SimpleResultListItem>();

      #endregion

      #region Public properties

      public int ResultsCount { get { return _items.Count; } }

      #endregion

      #region Constructor

      public SimpleSearchCategoryController(ICategoryView view) : base(view)
      {
      }

      #endregion

      #region Public methods

      public void AppendResults(IEnumerable<SearchResultRow> rows)
      {
         // Layout stays suspended for the whole batch and is resumed in the finally block, even if
         // creating an item throws.
         View.SuspendLayout();
         try
         {
            foreach (SearchResultRow row in rows)
            {
               SimpleResultListItem item = Common.Utils.CreateSimpleResultItem(row);
               _items.Add(item);
               View.AddChild(item);
            }
         }
         finally
         {
            View.ResumeLayout();
         }
      }

      public void Populate(string categoryName, IEnumerable<SearchResultRow> rows)
      {
         View.DisplayName = categoryName;

         AppendResults(rows);
      }

      /// <summary>
      /// Every stored item except the given one is dehighlighted; passing null dehighlights all of
      /// them.
      /// </summary>
      public void DeHighlightItemsExcept(SearchResultItem exceptItem)
      {
         foreach(SearchResultItem item in _items)
         {
            if(item != exceptItem)
            {
               item.DeHighlight();
            }
         }
      }

      #endregion
   }
}
