/*
 * Provides an IList of result columns for one table, backed by a SyncList, and adds lookups by
 * column name and by property path. Those lookups use FindIndex on the internal list. The indexers
 * return null for an unknown key, and their setters silently do nothing. AsSorted and Clone build
 * new collections that share the same table reference. Every standard list operation passes
 * straight through to the internal list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VimSearchUI.Common;
using QuabeVia;
using QuabeVia.Utils;

namespace VimSearchUI.Result
{
   public class SearchResultColumnCollection :
      IList<SearchResultColumn>
   {
      /// <summary>
      /// Every member of the collection reads or writes through this list; the collection keeps no
      /// other copy of the columns.
      /// </summary>
      readonly SyncList<SearchResultColumn> mInternalList;
      /// <summary>
      /// This table is used only for its TargetType in AsSorted, and it is passed on to the
      /// collections that AsSorted and Clone create.
      /// </summary>
      readonly SearchResultTable mTable;

      public SearchResultColumnCollection(SearchResultTable table)
      {
         mTable = table;
         mInternalList = new SyncList<SearchResultColumn>();
      }

      public SearchResultColumnCollection(SearchResultTable table, IEnumerable<SearchResultColumn> columns)
         : this(table)
      {
         mInternalList.AddRange(columns);
      }


      #region IList<SearchResultColumn> Members

      /// <summary>
      /// Matches on the column's current ColumnName with string equality, so the comparison is
      /// case-sensitive; the first match wins if two columns share a name.
      /// </summary>
      public SearchResultColumn this[string columnName]
      {
         get
         {
            int index = IndexOf(columnName);
            if (index >= 0)
            {
               return this[index];
            }
            return null;
         }
         set
         {
            int index = IndexOf(columnName);
            if (index >= 0)
            {
               // A missing name leaves the collection unchanged instead of adding the column.
               this[index] = value;
            }
         }
      }

      /// <summary>
      /// The first column whose PropertyInfo.PathSpec equals the path is used; unknown paths read
      /// as null.
      /// </summary>
      public SearchResultColumn this[PropertyPath propertyPath]
      {
         get
         {
            int index = IndexOf(propertyPath);
            if (index >= 0)
            {
               return this[index];
            }
            return null;
         }
         set
         {
            int index = IndexOf(propertyPath);
            if (index >= 0)
            {
               this[index] = value;
            }
         }
      }

      public int IndexOf(SearchResultColumn item)
      {
         return mInternalList.IndexOf(item);
      }

      public void Insert(int index, SearchResultColumn item)
      {
         mInternalList.Insert(index, item);
      }

      public void RemoveAt(int index)
      {
         mInternalList.RemoveAt(index);
      }

      public SearchResultColumn this[int index]
      {
         get { return mInternalList[index]; }
         set { mInternalList[index] = value; }
      }

      #endregion

      #region ICollection<SearchResultColumn> Members

      public void Add(SearchResultColumn item)
      {
         mInternalList.Add(item);
      }

      public void Clear()
      {
         mInternalList.Clear();
      }

      public bool Contains(SearchResultColumn item)
      {
         return mInternalList.Contains(item);
      }

      public void CopyTo(SearchResultColumn[] array, int arrayIndex)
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

      public bool Remove(SearchResultColumn item)
      {
         return mInternalList.Remove(item);
      }

      #endregion

      #region IEnumerable<SearchResultColumn> Members

      public IEnumerator<SearchResultColumn> GetEnumerator()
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

      int IndexOf(string columnName)
      {
         return mInternalList.FindIndex(item => item.ColumnName == columnName);
      }

      int IndexOf(PropertyPath propertyPath)
      {
         return mInternalList.FindIndex(item => item.PropertyInfo.PathSpec == propertyPath);
      }

      /// <summary>
      /// This is true when at least one column's PathSpec equals the path.
      /// </summary>
      public bool Contains(PropertyPath path)
      {
         return (IndexOf(path) >= 0);
      }

      /// <summary>
      /// Returns a sorted copy and leaves this collection's order unchanged.
      /// </summary>
      public SearchResultColumnCollection AsSorted()
      {
         var list = new List<SearchResultColumn>(mInternalList.Clone());
         list.Sort((x, y) =>
         {
            // Two columns in the same group, both of the target type or both not, compare by
            // Weight. For example, target columns of weight 5 and 2 and another column of weight 1
            // end up ordered 2, 5, 1.
            if (x.ColumnType == mTable.TargetType && y.ColumnType == mTable.TargetType ||
                x.ColumnType != mTable.TargetType && y.ColumnType != mTable.TargetType)
               return x.Weight.CompareTo(y.Weight);
            
            // Across groups, the column of the target type always sorts first.
            if (x.ColumnType == mTable.TargetType)
               return -1;
            return 1;
         });

         return new SearchResultColumnCollection(mTable, list);
      }

      public SearchResultColumnCollection Clone()
      {
         // The new collection gets this table and the contents that the internal list's Clone
         // returns.
         return new SearchResultColumnCollection(mTable, mInternalList.Clone());
      }

      /// <summary>
      /// Appends in the given order with no check for duplicate names or paths.
      /// </summary>
      public void AddRange(IEnumerable<SearchResultColumn> columns)
      {
         mInternalList.AddRange(columns);
      }
   }
}
