/*
 * Holds one searchable type's result rows and columns, together with the criteria, icons and
 * parent set they came from, and logs changes to the rows. Handlers on the row collection mark
 * each added row Added and each deleted or cleared row Deleted, then copy it into a separate
 * change collection. GetChanges copies that log into a new table. AcceptChanges resets the states
 * and empties the log, and RejectChanges undoes the logged adds and deletes.
 */
using System;
using System.Collections.Generic;
using VimSearchUI.Common;
using VimSearchUI.Result;
using QuabeVia.Utils;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Results;
using EvteTo.VimServices.Search;

namespace VimSearchUI.Result
{
   [Serializable]
   public class SearchResultTable
   {
      readonly IconList mIcons;
      SearchResultColumn mSortedBy;
      readonly SimpleSearchCriteria mCriteria;
      readonly SearchResultRowCollection mRows;
      /// <summary>
      /// This is the change log. It is built like Rows but gets no handlers, so adding to it never
      /// logs again.
      /// </summary>
      readonly SearchResultRowCollection mChangedRows;
      readonly SearchResultColumnCollection mColumns;
      readonly string mTargetTypeName;
      readonly SearchableType mTargetType;
      readonly SearchResultSet mResultSet;

      public SearchResultSet ResultSet
      {
         get { return mResultSet; }
      }
      public SimpleSearchCriteria SimpleSearchCriteria
      {
         get { return mCriteria; }
      }
      public SearchResultColumn SortedBy
      {
         get { return mSortedBy; }
         set { mSortedBy = value; }
      }
      public SearchResultRowCollection Rows
      {
         get { return mRows; }
      }
      public SearchResultColumnCollection Columns
      {
         get { return mColumns; }
      }
      public IconList Icons
      {
         get { return mIcons; }
      }
      public string TargetTypeName
      {
         get { return mTargetTypeName; }
      }
      public SearchableType TargetType
      {
         get { return mTargetType; }
      }
      public SearchResultTable(SearchResultSet resultSet, SimpleSearchCriteria criteria, SearchableType targetType, string targetTypeName, IconList iconList)
      {
         mResultSet = resultSet;
         mCriteria = criteria;
         mTargetType = targetType;
         mTargetTypeName = targetTypeName;
         mIcons = iconList;

         mRows = new SearchResultRowCollection(this);
         mRows.RowAdded += new EventHandler<SearchRowEventArgs>(RowAdded);
         mRows.RowDeleted += new EventHandler<SearchRowEventArgs>(RowDeleted);
         mRows.RowsClearing += new EventHandler<EventArgs>(RowsClearing);

         mColumns = new SearchResultColumnCollection(this);

         mChangedRows = new SearchResultRowCollection(this);
      }

      /// <summary>
      /// Handles the row collection's RowsClearing event: every row still in Rows is marked Deleted
      /// and logged.
      /// </summary>
      void RowsClearing(object sender, EventArgs e)
      {
         foreach(SearchResultRow row in mRows)
         {
            row.RowState = SearchResultRowState.Deleted;
            mChangedRows.Add(row);
         }
      }

      void RowDeleted(object sender, SearchRowEventArgs e)
      {
         e.SearchResultRow.RowState = SearchResultRowState.Deleted;
         mChangedRows.Add(e.SearchResultRow);
      }

      void RowAdded(object sender, SearchRowEventArgs e)
      {
         e.SearchResultRow.RowState = SearchResultRowState.Added;
         mChangedRows.Add(e.SearchResultRow);
      }

      /// <summary>
      /// The object is wrapped only if it is a Vmomi ManagedEntity; any other object leaves
      /// MatchedObject null. The icon is picked by the type's integer value. The new row is not put
      /// in Rows, so the caller must add it before it is logged as Added.
      /// </summary>
      public SearchResultRow CreateNewRow(object matchedObject, SearchableType type)
      {
         IResultObject resultObject = null;

         Vmomi.ManagedEntity matchedEntity = matchedObject as Vmomi.ManagedEntity;
         if (matchedEntity != null)
         {
            resultObject = SearchResultUtil.CreateResultObject(matchedEntity);
         }

         SearchResultRow resultRow = new SearchResultRow(this, resultObject, Icons[(int)type]);

         return resultRow;
      }

      public SearchResultTable GetChanges()
      {
         // The copy shares this table's set, criteria, type and icons, takes all the columns, and
         // holds only the logged rows, not the full result.
         SearchResultTable changes = new SearchResultTable(mResultSet, mCriteria, mTargetType, mTargetTypeName, mIcons);
         changes.Columns.AddRange(mColumns);
         changes.Rows.AddRange(mChangedRows);

         return changes;
      }

      public void AcceptChanges()
      {
         foreach (SearchResultRow row in mChangedRows)
         {
            row.RowState = SearchResultRowState.Unchanged;
         }

         // The log is emptied after the states are reset, so a second AcceptChanges or
         // RejectChanges does nothing.
         mChangedRows.Clear();
      }

      /// <summary>
      /// Added rows are taken out of Rows and deleted rows are put back at its end; then the state
      /// flags are reset.
      /// </summary>
      public void RejectChanges()
      {
         foreach (SearchResultRow row in mChangedRows)
         {
            if (row.RowState == SearchResultRowState.Added)
            {
               mRows.Remove(row);
            }
            else
            {
               // Rows reach the log only through the handlers above, which set Added or Deleted.
               // Any state other than Added is therefore treated as a deletion, and the row is
               // appended to the end.
               mRows.AddRange(new SearchResultRow[] { row });
            }
            row.RowState = SearchResultRowState.Unchanged;
         }

         mChangedRows.Clear();
      }
   }
}
