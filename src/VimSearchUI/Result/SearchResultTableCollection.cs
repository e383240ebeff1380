/*
 * Keeps search result tables in a list, forwarding each IList member straight to an internal
 * SyncList. A table can also be reached by its TargetType: the type indexer first finds a position
 * with the private lookup, then reads or writes through the int indexer. The stored
 * SearchResultSet is only handed on to collections made by Clone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VimSearchUI.Common;
using QuabeVia.Utils;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Results;
 
namespace VimSearchUI.Result
{
   /// <summary>
   /// IList of tables backed by a SyncList, with an extra lookup by SearchableType.
   /// </summary>
   public class SearchResultTableCollection : IList<SearchResultTable>
   {
      private readonly SyncList<SearchResultTable> mInternalList;
      /// <summary>
      /// Only kept so Clone can pass it on; nothing else in this class reads it.
      /// </summary>
      private readonly SearchResultSet mResultSet;

      /// <summary>
      /// The getter returns null for an unknown type; the setter silently does nothing.
      /// </summary>
      public SearchResultTable this[SearchableType searchableType]
      {
         get
         {
            // When two tables share a TargetType, lookups by type can only ever reach the first of
            // them.
            int index = IndexOf(searchableType);

            if (index >= 0)
            {
               return this[index];
            }

            return null;
         }
         set
         {
            int index = IndexOf(searchableType);
            if (index >= 0)
            {
               // The value's own TargetType is not checked, so after storing a table of another
               // type here, a later lookup by the old type no longer finds this slot.
               this[index] = value;
            }
         }
      }

      public SearchResultTableCollection(SearchResultSet resultSet)
      {
         mResultSet = resultSet;
         mInternalList = new SyncList<SearchResultTable>();
      }
      /// <summary>
      /// The chained constructor runs first and creates the list, so AddRange has somewhere to put
      /// the tables.
      /// </summary>
      public SearchResultTableCollection(SearchResultSet resultSet, IEnumerable<SearchResultTable> rows) : this(resultSet)
      {
         mInternalList.AddRange(rows);
      }

      public int IndexOf(SearchResultTable item)
      {
         return mInternalList.IndexOf(item);
      }
      public void Insert(int index, SearchResultTable item)
      {
         mInternalList.Insert(index, item);
      }
      public void RemoveAt(int index)
      {
         mInternalList.RemoveAt(index);
      }
      public SearchResultTable this[int index]
      {
         get
         {
            return mInternalList[index];
         }
         set
         {
            mInternalList[index] = value;
         }
      }
      public void Add(SearchResultTable item)
      {
         mInternalList.Add(item);
      }
      public void Clear()
      {
         mInternalList.Clear();
      }
      public bool Contains(SearchResultTable item)
      {
         return mInternalList.Contains(item);
      }
      public void CopyTo(SearchResultTable[] array, int arrayIndex)
      {
         mInternalList.CopyTo(array, arrayIndex);
      }
      public int Count
      {
         get { return mInternalList.Count; }
      }
      public bool IsReadOnly
      {
         // Always false, since every change is forwarded to the list.
         get { return false; }
      }
      public bool Remove(SearchResultTable item)
      {
         return mInternalList.Remove(item);
      }
      public IEnumerator<SearchResultTable> GetEnumerator()
      {
         return mInternalList.GetEnumerator();
      }
      IEnumerator IEnumerable.GetEnumerator()
      {
         return mInternalList.GetEnumerator();
      }
      /// <summary>
      /// Returns the first table whose TargetType equals the given type, or -1.
      /// </summary>
      private int IndexOf(SearchableType searchableType)
      {
         // The delegate captures searchableType and is tried on each table in list order until one
         // matches.
         return mInternalList.FindIndex(delegate(SearchResultTable item) { return item.TargetType == searchableType; });
      }
      /// <summary>
      /// A new collection over a copy of the list; the tables in it are the same objects.
      /// </summary>
      public SearchResultTableCollection Clone()
      {
         // Goes through the two-argument constructor, so the clone gets its own new SyncList and
         // the cloned items are added into it.
         return new SearchResultTableCollection(mResultSet, mInternalList.Clone());
      }
      public void AddRange(IEnumerable<SearchResultTable> tables)
      {
         // This method does no duplicate check of its own.
         mInternalList.AddRange(tables);
      }
   }
}
