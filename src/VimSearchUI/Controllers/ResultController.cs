/*
 * Fills and maintains the tabbed result view. Each result table of a search becomes a tab holding
 * a result list, either all at once through PopulateResult or in batches through AppendResult.
 * Tabs are matched to tables by target type name, so later batches for a known type are appended
 * to the existing list instead of opening a new tab. While batches arrive, sorting is off and the
 * header shows no count or query text; the last batch turns sorting back on for every tab and
 * fills in the summary. The row action handlers turn user actions on the active tab into
 * navigation, a context menu or a UI command, and do nothing when there is no active tab or list.
 */
using System;
using System.Drawing;
using VimSearchUI.Common;
using VimSearchUI.Inventory;
using VimSearchUI.Registry;
using VimSearchUI.Result;
using VimSearchUI.Services;
using VimSearchUI.UICommands;
using VimSearchUI.Views;
using QuabeVia;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Controllers;
using SC = EvteTo.SearchControls;

namespace VimSearchUI.Controllers
{
   internal class ResultController : Controller<IResultsView>
   {
      /// <summary>
      /// Resolved once from the object factory at construction, and used to create context menus
      /// and navigators.
      /// </summary>
      private readonly IInventoryFactory mInventoryFactory;

      public ResultController(IResultsView view) : base(view)
      {
         mInventoryFactory = ObjectFactory.GetInstance<IInventoryFactory>();
      }

      /// <summary>
      /// A type name VM with 12 rows gives VM (12).
      /// </summary>
      private static string CreateTabDisplayName(string targetTypeName, int itemsCount)
      {
         string displayName = string.Format("{0} ({1})", targetTypeName, itemsCount);
         return displayName;
      }

      /// <summary>
      /// Adds the non-hidden columns in the order returned by AsSorted. The stored inline-edit
      /// index is the key column's position in that sorted list, where hidden columns also count;
      /// when several visible key columns exist, the last one is kept.
      /// </summary>
      private static void SetMetadata(ResultList resultList, SearchResultTable resultTable)
      {
         var columns = resultTable.Columns.AsSorted();
         for (int columnIndex = 0; columnIndex < columns.Count; columnIndex++)
         {
            var column = columns[columnIndex];
            if(!column.Hidden)
            {
               resultList.AddColumn(column);
               if(column.IsKeyColumn)
               {
                  resultList.DefaultInlineEditColumnIndex = columnIndex;
               }
            }
         }
      }

      /// <summary>
      /// Works on a clone of the rows, so the loop does not iterate the table's own collection.
      /// </summary>
      private static void SetData(ResultList resultList, SearchResultTable resultTable)
      {
         // Clone rows for being thread-safe and make the code simpler afterwards.
         var rows = resultTable.Rows.Clone();
         foreach (SearchResultRow row in rows)
         {
            resultList.AddRow(row);
         }
      }

      /// <summary>
      /// Does a full rebuild: clears the list, adds columns before rows, then calls SortBy with
      /// null.
      /// </summary>
      private static void PopulateInternal(ResultList resultList, SearchResultTable resultTable)
      {
         resultList.ClearAll();
         SetMetadata(resultList, resultTable);
         SetData(resultList, resultTable);
         resultList.SortBy(null);
      }

      /// <summary>
      /// Adds rows only, and depends on the columns already set when the tab was first populated.
      /// </summary>
      private static void AppendInternal(ResultList resultList, SearchResultTable resultTable)
      {
         SetData(resultList, resultTable);
      }

      /// <summary>
      /// Runs only when a tab is active, and counts the rows of the active tab's result set. Before
      /// the last batch, refresh stays unavailable and the count and query text are blanked; on the
      /// last batch they are filled in. The tab strip is shown only when more than one tab exists.
      /// </summary>
      private void RefreshLayout(bool lastBatch)
      {
         if(View.TabContainerView.ActiveTab != null)
         {
            SearchResultSet resultSet = View.TabContainerView.ActiveTab.Result.Table.ResultSet;
            int resultCount = Common.Utils.GetResultRowsCount(resultSet);
            View.HeaderVisible = resultCount > 0;
            View.RefreshAvailable = lastBatch;

            if(lastBatch)
            {
               View.ResultsCount = resultCount;
               View.SearchQueryText = Common.Utils.FormatSearchQueryText(resultSet);
            }
            else
            {
               View.ResultsCount = 0;
               View.SearchQueryText = string.Empty;
            }

            View.TabContainerView.Visible = View.TabContainerView.TabsCount > 1;
         }
      }

      /// <summary>
      /// Does not check for an active tab, so one must exist before this is called.
      /// </summary>
      public void SortResult(int? columnIndex)
      {
         View.TabContainerView.ActiveTab.Result.SortBy(columnIndex);
      }

      /// <summary>
      /// Shows a complete result set at once. The header, count and summary are set before any tab
      /// is built, and the tab strip is shown only for more than one table. Existing tabs are not
      /// removed here.
      /// </summary>
      public void PopulateResult(SearchResultSet resultSet)
      {
         if(resultSet == null || resultSet.ResultTables == null)
            return;

         View.HeaderVisible = true;
         int resultCount = Common.Utils.GetResultRowsCount(resultSet);
         View.ResultsCount = resultCount;
         View.SearchQueryText = Common.Utils.FormatSearchQueryText(resultSet);
         View.TabContainerView.Visible = resultSet.ResultTables.Count > 1;

         for(int i = 0; i < resultSet.ResultTables.Count; i++)
         {
            SearchResultTable resultTable = resultSet.ResultTables[i];
            string tabDisplayName = CreateTabDisplayName(resultTable.TargetTypeName, resultTable.Rows.Count);
            ResultList resultListView = View.CreateResultListView(resultTable);
            View.TabContainerView.AddTab(tabDisplayName, resultListView);

            // Bacause the creating and the population operations are called in the same thread, ResultList will just be populated when it's visible.
            resultListView.BeginUpdate();
            try
            {
               PopulateInternal(resultListView, resultTable);
            }
            finally
            {
               resultListView.EndUpdate();
            }
         }
      }

      /// <summary>
      /// Merges one batch. A table whose type name has no tab yet gets a new, fully populated tab.
      /// An existing tab gets the rows appended with sorting disabled, and its title is recounted
      /// from the list, so 20 existing rows plus 5 new rows give Type (25).
      /// </summary>
      public void AppendResult(SearchResultSet resultSet, bool lastBatch)
      {
         if(resultSet == null || resultSet.ResultTables == null)
            return;

         for(int i = 0; i < resultSet.ResultTables.Count; i++)
         {
            SearchResultTable resultTable = resultSet.ResultTables[i];
            ITabControl tab = View.TabContainerView.FindTab(resultTable.TargetTypeName);
            if(tab == null)
            {
               ResultList resultListView = View.CreateResultListView(resultTable);
               string tabDisplayNameName = CreateTabDisplayName(resultTable.TargetTypeName, resultTable.Rows.Count);
               View.TabContainerView.AddTab(tabDisplayNameName, resultListView);

               // Bacause the creating and the population operations are called in the same thread, ResultList will just be populated when it's visible.
               resultListView.BeginUpdate();
               try
               {
                  PopulateInternal(resultListView, resultTable);
               }
               finally
               {
                  resultListView.EndUpdate();
               }
            }
            else
            {
               tab.Result.BeginUpdate();
               try
               {
                  tab.Result.DisableSorting();
                  AppendInternal(tab.Result, resultTable);
               }
               finally
               {
                  tab.Result.EndUpdate();
               }
               tab.DisplayName = CreateTabDisplayName(resultTable.TargetTypeName, tab.Result.Count);
            }
         }

         // Sorting stays off across batches and is turned back on for every tab, with -1 as the
         // argument, only after the last batch arrives.
         if(lastBatch)
         {
            foreach(ITabControl tab in View.TabContainerView.Tabs)
            {
               tab.Result.EnableSorting(-1);
            }
         }

         RefreshLayout(lastBatch);
      }

      /// <summary>
      /// Adds the active tab's list to the view as a child.
      /// </summary>
      public void ChangeTab()
      {
         if(View.TabContainerView.ActiveTab != null)
         {
            View.AddChild(View.TabContainerView.ActiveTab.Result);
         }
      }

      public void ResultRowsContextMenu(Point location)
      {
         if(View.TabContainerView.ActiveTab != null && View.TabContainerView.ActiveTab.Result != null)
         {
            // The menu is built for the target type of the active table and shown for every
            // selected row.
            IInventoryContextMenu contextMenu = mInventoryFactory.CreateContextMenu(View.TabContainerView.ActiveTab.Result.Table.TargetType);
            contextMenu.Show(location, View.TabContainerView.ActiveTab.Result.SelectedRows);
         }
      }

      public void ResultRowDoubleClicked()
      {
         if(View.TabContainerView.ActiveTab != null && View.TabContainerView.ActiveTab.Result != null
            && View.TabContainerView.ActiveTab.Result.SelectedRows.Count > 0)
         {
            // Only the first selected row is navigated to.
            ManagedObject entity = View.TabContainerView.ActiveTab.Result.SelectedRows[0].MatchedObject.Entity;
            IInventoryNavigator navigator = mInventoryFactory.CreateNavigator();
            navigator.NavigateTo(entity);
         }
      }

      public void ResultCellClicked(object target)
      {
         ITabControl tabControl = View.TabContainerView.ActiveTab;
         // Navigates only when the clicked value is a managed object; any other value is ignored.
         if(tabControl != null && tabControl.Result != null && target is ManagedObject)
         {
            IInventoryNavigator navigator = mInventoryFactory.CreateNavigator();
            navigator.NavigateTo((ManagedObject)target);
         }
      }

      /// <summary>
      /// Removes the view's children and hides the header; the controller keeps no row state of its
      /// own to reset.
      /// </summary>
      public void ClearResult()
      {
         View.ClearChildren();
         View.HeaderVisible = false;
      }

      public void ResultRowRenamed(string newText)
      {
         if(View.TabContainerView.ActiveTab != null && View.TabContainerView.ActiveTab.Result != null)
         {
            // The new name is trimmed before the rename command runs on the active list.
            IUICommand command = new RenameCommand(View.TabContainerView.ActiveTab.Result, newText.Trim());
            command.Execute();
         }
      }

      /// <summary>
      /// Reload, delete and edit each build a command on the active list and run it at once; the
      /// given rows are passed to the command as received.
      /// </summary>
      public void UpdateAffectedRows(SearchResultRow[] rows)
      {
         if(View.TabContainerView.ActiveTab != null && View.TabContainerView.ActiveTab.Result != null)
         {
            IUICommand command = new ReloadCommand(View.TabContainerView.ActiveTab.Result, rows);
            command.Execute();
         }
      }

      public void DeleteAffectedRows(SearchResultRow[] rows)
      {
         if(View.TabContainerView.ActiveTab != null && View.TabContainerView.ActiveTab.Result != null)
         {
            IUICommand command = new DeleteCommand(View.TabContainerView.ActiveTab.Result, rows);
            command.Execute();
         }
      }

      public void EditSelectedRow()
      {
         if(View.TabContainerView.ActiveTab != null && View.TabContainerView.ActiveTab.Result != null)
         {
            IUICommand command = new EditCommand(View.TabContainerView.ActiveTab.Result);
            command.Execute();
         }
      }
   }
}
