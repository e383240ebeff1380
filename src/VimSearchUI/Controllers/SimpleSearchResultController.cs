/*
 * Spreads batches of search result rows across category views and keeps the view's status text,
 * spinner and "more items" option in step with the search. Each call to AppendResults groups a
 * batch's rows by the title of their first matched property, finds or creates one category view
 * per group plus an "other" category, and hands the rows to that category's own controller. A
 * running row counter shared across batches caps how many rows are distributed at PAGE_SIZE.
 * FinishSearch is reached through the last batch or ShowNoResults, and it sets the done flag and
 * turns off the spinner.
 */
using System.Collections.Generic;
using VimSearchUI.Common;
using VimSearchUI.Registry;
using VimSearchUI.Resources;
using VimSearchUI.Result;
using VimSearchUI.Views;
using EvteTo.SearchControls.Controllers;
using EvteTo.SearchControls.Views;

namespace VimSearchUI.Controllers
{
   class SimpleSearchResultController : Controller<ISimpleResultsView>
   {
      #region Private fields

      /// <summary>
      /// Caps the rows handed to categories over all batches, and also the count shown in the
      /// status text.
      /// </summary>
      private static readonly int PAGE_SIZE;
      /// <summary>
      /// Holds the first result set passed to AppendResults; the ResultSet setter ignores later
      /// sets.
      /// </summary>
      private SearchResultSet _resultSet;
      /// <summary>
      /// Counts rows seen across every batch and table; it is never reset, so the cap applies to
      /// the whole search.
      /// </summary>
      private int _totalValidResult;
      private bool mDoneSearching;
      /// <summary>
      /// Category views in the order they were created; FindCategory searches this list.
      /// </summary>
      private readonly List<ICategoryView> _categories = new List<ICategoryView>();
      private readonly ExternalResource _resource = ObjectFactory.GetInstance<ExternalResource>();

      #endregion

      #region Constructors and Destructors

      static SimpleSearchResultController()
      {
         // The clamp works out as 50, then Max(5, 50) = 50, then Min(30, 50) = 30, so PAGE_SIZE is
         // 30.
         PAGE_SIZE = 50;
         PAGE_SIZE = System.Math.Max(5, PAGE_SIZE);
         PAGE_SIZE = System.Math.Min(30, PAGE_SIZE);
      }

      public SimpleSearchResultController(ISimpleResultsView view)
         : base(view)
      {
         mDoneSearching = false;
      }

      #endregion

      #region Public properties

      public IList<ICategoryView> Categories
      {
         get
         {
            return _categories;
         }
      }

      /// <summary>
      /// Adds up the ResultsCount of every category view, so it counts only rows that were handed
      /// to categories.
      /// </summary>
      public int ResultsCount
      {
         get
         {
            int count = 0;

            foreach(ICategoryView category in _categories)
            {
               count += category.ResultsCount;
            }

            return count;
         }
      }

      #endregion

      #region Private Properties

      private SearchResultSet ResultSet
      {
         get
         {
            return _resultSet;
         }
         set
         {
            // Once a set has been stored, further assignments are ignored.
            if(_resultSet == null)
            {
               _resultSet = value;
            }
         }
      }
       #endregion

      #region Public methods

       public bool DoneSearching
       {
           get
               {
                   return mDoneSearching;
               }
           set
           {
               mDoneSearching = value;
           }
       }

      /// <summary>
      /// Handles one batch: groups the rows, appends them to category views, then updates the
      /// status text; lastBatch also finishes the search.
      /// </summary>
      public void AppendResults(SearchResultSet resultSet, bool lastBatch)
      {
         ResultSet = resultSet;
         // Layout is suspended so that adding many child views and rows does not relayout after
         // each one.
         View.SuspendLayout();

         try
         {
            foreach(SearchResultTable table in resultSet.ResultTables)
            {
               List<SearchResultRow> otherRows = new List<SearchResultRow>();
               Dictionary<string, List<SearchResultRow>> matchedRows =
                  new Dictionary<string, List<SearchResultRow>>();

               foreach(SearchResultRow row in table.Rows)
               {
                  // The counter goes up before the check, so the 31st row overall breaks out. Each
                  // later table still adds one to the counter before it breaks too.
                  _totalValidResult++;

                  if(_totalValidResult > PAGE_SIZE)
                  {
                     break;
                  }

                  // Rows are grouped by the FullTitle of their first matched property only; rows
                  // without matched properties go to the "other" group.
                  if(row.MatchedProperties.Length > 0)
                  {
                     string title = row.MatchedProperties[0].FullTitle;

                     if(matchedRows.ContainsKey(title))
                     {
                        matchedRows[title].Add(row);
                     }
                     else
                     {
                        List<SearchResultRow> rows = new List<SearchResultRow>();
                        rows.Add(row);
                        matchedRows.Add(title, rows);
                     }
                  }
                  else
                  {
                     otherRows.Add(row);
                  }
               }

               foreach(string title in matchedRows.Keys)
               {
                  // Category names are the localized "matches" prefix followed by the title. An
                  // existing category whose DisplayName equals this name is reused, so later
                  // batches add to the same view.
                  string categoryName = _resource.GetLocalizedString("ChromeView.Search.Matches") + title;
                  ICategoryView category = FindCategory(categoryName);

                  if(category == null)
                  {
                     category = Utils.CreateCategoryView(categoryName);
                     View.AddChild(category);
                     _categories.Add(category);
                  }

                  // Each category view has its own SimpleSearchCategoryController, obtained from
                  // ControllerManager, which receives the grouped rows.
                  SimpleSearchCategoryController controller =
                     ControllerManager.GetController<SimpleSearchCategoryController>(category);
                  controller.AppendResults(matchedRows[title]);
               }

               if(otherRows.Count > 0)
               {
                  string otherName = _resource.GetLocalizedString("ChromeView.Search.Other");
                  ICategoryView otherCategory = FindCategory(otherName);

                  if(otherCategory == null)
                  {
                     otherCategory = Utils.CreateCategoryView(otherName);
                     View.AddChild(otherCategory);
                     _categories.Add(otherCategory);
                  }

                  SimpleSearchCategoryController otherController =
                     ControllerManager.GetController<SimpleSearchCategoryController>(otherCategory);
                  otherController.AppendResults(otherRows);
               }
            }

            // The total is counted from the stored ResultSet, which is the first set passed in,
            // not the current batch.
            int totalResult = Utils.GetResultRowsCount(ResultSet);
            View.SearchCompleteText = CreateResultString(totalResult, lastBatch);

            if(lastBatch)
            {
               // "More items" is offered when rows beyond the cap were seen or when Utils reports
               // further results.
               bool showMoreResults = _totalValidResult > PAGE_SIZE || Utils.HasMoreResults(ResultSet);
               FinishSearch(showMoreResults);
            }
         }
         finally
         {
            // Layout is resumed in finally so the view is not left suspended if appending throws.
            View.ResumeLayout();
         }
      }

      /// <summary>
      /// Sets the no-results text and finishes the search without offering more items.
      /// </summary>
      public void ShowNoResults()
      {
         View.SuspendLayout();

         try
         {
            View.SearchCompleteText = InternalResource.SimpleSearchNoResults;
            FinishSearch(false);
         }
         finally
         {
            View.ResumeLayout();
         }
      }

      #endregion

      #region Private and protected methods

      /// Finds a category among the list of categories by name
      private ICategoryView FindCategory(string categoryName)
      {
         foreach(ICategoryView category in _categories)
         {
            if(category.DisplayName == categoryName)
            {
               return category;
            }
         }

         return null;
      }

      /// Done searching, anyone is listening?
      private void FinishSearch(bool showMoreResults)
      {

         View.EnableSpinner = false;
          mDoneSearching = true;
         View.EnableMoreItems = showMoreResults;
      }

      private string CreateResultString(int totalResult, bool lastBatch)
      {
         string resultStr;

         // For example, 1 gives the singular text; 45 gives "30" with the plural text, prefixed by
         // the "first" text on the last batch; 0 or 12 gives the count with the plural text.
         if(totalResult == 1)
         {
            resultStr = string.Format("{0} {1}", totalResult, _resource.GetLocalizedString("ChromeView.Search.SearchResult"));
         }
         else if(totalResult > PAGE_SIZE)
         {
            string front = (lastBatch)
                           ? string.Format("{0} ", _resource.GetLocalizedString("ChromeView.Search.FirstResult"))
                           : string.Empty;
            resultStr = string.Format("{0}{1} {2}",
                                      front,
                                      PAGE_SIZE,
                                      _resource.GetLocalizedString("ChromeView.Search.SearchResults"));
         }
         else
         {
            resultStr = string.Format("{0} {1}", totalResult, _resource.GetLocalizedString("ChromeView.Search.SearchResults"));
         }
         return resultStr;
      }

      #endregion
   }
}
