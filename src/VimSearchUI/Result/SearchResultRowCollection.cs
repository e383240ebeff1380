/*
 * Provides an IList of result rows for one table that refuses a second row for the same entity,
 * keyed by the matched entity's Guid. Insert and Add pass through the guid check and raise
 * RowAdded. Remove and RemoveAt raise RowDeleted. Clear raises RowsClearing and then empties both
 * the rows and the guid set. The constructor that takes rows, AddRange and the index setter write
 * to the list directly, so they skip both the guid set and the events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VimSearchUI.Common;
using QuabeVia.Utils;

namespace VimSearchUI.Result
{
   public class SearchResultRowCollection :
      IList<SearchResultRow>
   {
      /// <summary>
      /// Holds the guids of the rows accepted by Insert. Only Clear empties this set, so a removed
      /// row's guid stays here and a later Insert of the same entity is ignored.
      /// </summary>
      readonly Set<string> mDuplicatedRows = new Set<string>();
      readonly SyncList<SearchResultRow> mInternalList;
      readonly SearchResultTable mTable;

      public SearchResultRowCollection(SearchResultTable table)
      {
         mTable = table;
         mInternalList = new SyncList<SearchResultRow>();
      }

      /// <summary>
      /// These rows bypass the guid set and raise no events. Clone goes through this constructor,
      /// so a clone starts with an empty guid set.
      /// </summary>
      public SearchResultRowCollection(SearchResultTable table, IEnumerable<SearchResultRow> rows)
         : this(table)
      {
         mInternalList.AddRange(rows);
      }

      #region IList<SearchResultRow> Members

      public int IndexOf(SearchResultRow item)
      {
         return mInternalList.IndexOf(item);
      }

      public void Insert(int index, SearchResultRow item)
      {
         // If the guid is already in the set, nothing is inserted and no event fires. For example,
         // adding two rows for the same entity keeps only the first one.
         string guid = item.MatchedObject.Entity.Guid;
         if (!mDuplicatedRows.Contains(guid))
         {
            mInternalList.Insert(index, item);
            // Handlers run after the row is in the list but before its guid is recorded.
            OnRowAdded(item);
            mDuplicatedRows.Add(guid);
         }
      }

      public void RemoveAt(int index)
      {
         // Looks the row up first so that removal goes through Remove and RowDeleted fires.
         SearchResultRow row = mInternalList[index];
         Remove(row);
      }

      public SearchResultRow this[int index]
      {
         get { return mInternalList[index]; }
         // This setter replaces the row with no guid check and no event.
         set { mInternalList[index] = value; }
      }

      #endregion

      #region ICollection<SearchResultRow> Members

      public void Add(SearchResultRow item)
      {
         // Appending at Count makes Add follow the same duplicate rule as Insert.
         Insert(mInternalList.Count, item);
      }

      public void Clear()
      {
         // This is raised before anything is removed, so handlers can still read every row.
         OnRowsClearing();
         mInternalList.Clear();
         mDuplicatedRows.Clear();
      }

      public bool Contains(SearchResultRow item)
      {
         return mInternalList.Contains(item);
      }

      public void CopyTo(SearchResultRow[] array, int arrayIndex)
      {
         mInternalList.CopyTo(array, arrayIndex);
      }

      public int Count
      {
         get { return mInternalList.Count; }
      }

      public bool IsReadOnly
      {
         get { return false; }
      }

      /// <summary>
      /// RowDeleted fires only when a row was actually found and removed; the guid set is not
      /// touched.
      /// </summary>
      public bool Remove(SearchResultRow item)
      {
         bool removed = mInternalList.Remove(item);
         if (removed)
         {
            OnRowDeleted(item);
         }
         return removed;
      }

      #endregion

      #region IEnumerable<SearchResultRow> Members

      public IEnumerator<SearchResultRow> GetEnumerator()
      {
         return mInternalList.GetEnumerator();
      }

      #endregion

      #region IEnumerable Members

      IEnumerator IEnumerable.GetEnumerator()
      {
         return mInternalList.GetEnumerator();
      }

      #endregion

      public SearchResultRowCollection Clone()
      {
         return new SearchResultRowCollection(mTable, mInternalList.Clone());
      }

      public event EventHandler<SearchRowEventArgs> RowAdded;

      public event EventHandler<SearchRowEventArgs> RowDeleted;


      void OnRowAdded(SearchResultRow row)
      {
         if (RowAdded != null)
         {
            RowAdded(this, new SearchRowEventArgs(row));
         }
      }

      void OnRowDeleted(SearchResultRow row)
      {
         if (RowDeleted != null)
         {
            RowDeleted(this, new SearchRowEventArgs(row));
         }
      }

      void OnRowsClearing()
      {
         if (RowsClearing != null)
         {
            RowsClearing(this, EventArgs.Empty);
         }
      }

      public event EventHandler<EventArgs> RowsClearing;

      /// <summary>
      /// Unlike Add, this appends with no guid check and no RowAdded.
      /// </summary>
      public void AddRange(IEnumerable<SearchResultRow> rows)
      {
         mInternalList.AddRange(rows);
      }
   }
}
