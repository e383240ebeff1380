using System;
using System.Collections.Generic;

namespace QuabeVia.Utils.Collections
{
   /// <summary>
   /// Maintains a set of objects without duplication and allows the caller
   /// to retrieve objects by index.  Very useful for binding a set of objects
   /// to a GUI component.
   /// </summary>
   public class OrderedSet<T> : ICollection<T>, ReadOnlyList<T>
   {
      /// <summary>
      /// The list gives index order; the dictionary gives constant-time membership. Both must hold
      /// the same items.
      /// </summary>
      readonly List<T> mItemList;
      /// <summary>
      /// Dictionary keys cannot be null, so null items are rejected.
      /// </summary>
      readonly Dictionary<T, bool> mItemSet;

      public OrderedSet()
      {
         mItemList = new List<T>();
         mItemSet = new Dictionary<T, bool>();
      }

      public OrderedSet(int capacity)
      {
         mItemList = new List<T>(capacity);
         mItemSet = new Dictionary<T, bool>(capacity);
      }

      #region ReadOnlyList<T> Members

      /// <summary>
      /// Returns the item in the set at the given offset.
      /// </summary>
      public T this[int i]
      {
         // Throws for an index outside 0 to Count - 1.
         get { return mItemList[i]; }
      }

      #endregion

      #region ICollection<T> Members

      /// <summary>
      /// True if (and only if) the collection contains the given item.
      /// Uniqueness is determined by the object's .Equals implementation.
      /// </summary>
      public bool Contains(T item)
      {
         return mItemSet.ContainsKey(item);
      }

      /// <summary>
      /// The number of items contained by this collection.
      /// </summary>
      public int Count
      {
         // Read from the dictionary; it equals the list length while both stay in step.
         get { return mItemSet.Count; }
      }

      /// <summary>
      /// Copies the contents of this collection into the provided array.
      /// </summary>
      public void CopyTo(T[] array, int arrayIndex)
      {
         // Copies in insertion order.
         mItemList.CopyTo(array, arrayIndex);
      }

      /// <summary>
      /// Adds an object to the collection.  The order of addition is preserved
      /// in terms of indexes returned by the indexing operator.
      /// </summary>
      public void Add(T item)
      {
         // Adding to the dictionary first makes a duplicate throw before the list is touched,
         // keeping the two in step.
         mItemSet.Add(item, true);
         mItemList.Add(item);
      }

      /// <summary>
      /// Removes an item from this collection.
      /// </summary>
      public bool Remove(T item)
      {
         // List removal is a linear scan, done only when the item was present.
         if (mItemSet.Remove(item))
         {
            mItemList.Remove(item);
            return true;
         }
         return false;
      }

      /// <summary>
      /// Removes all items from this collection.
      /// </summary>
      public void Clear()
      {
         mItemSet.Clear();
         mItemList.Clear();
      }

      /// <summary>
      /// This collection can always be modified.
      /// </summary>
      public bool IsReadOnly
      {
         get { return false; }
      }

      #endregion

      #region IEnumerable<T> Members

      /// <summary>
      /// Allows foreach-like iteration over the items in this collection.
      /// Objects are always returned in the order in which they were added
      /// to the set.
      /// </summary>
      public IEnumerator<T> GetEnumerator()
      {
         return mItemList.GetEnumerator();
      }

      #endregion

      #region IEnumerable Members

      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
      {
         // Routes the non-generic enumerator through the generic one so both yield insertion
         // order.
         return (((IEnumerable<T>)this).GetEnumerator());
      }

      #endregion
   }
}
