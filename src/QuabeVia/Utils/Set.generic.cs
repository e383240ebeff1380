using System;
using System.Collections;
using System.Collections.Generic;

namespace QuabeVia.Utils {

   /// <summary>
   /// Simple wrapper over Dictionary to turn it in to a Set.  Clever GetHashCode
   /// implementations can cause key collisions, which may or may not be desirable.
   /// Users should take care to provide a good GetHashCode implementation for the
   /// objects they wish to place in the set.  If there is a significant number of
   /// hash code collisions then there may be a drop in performance.
   /// </summary>
   public class Set<T> : ICollection<T>
   {
      private Map<T, Boolean> mMap;

      public Set() { mMap = new Map<T,Boolean>(); }
      public Set(int capacity) { mMap = new Map<T,Boolean>(capacity); }

      /// <summary>
      /// Items are added with Add, so a duplicate key throws; a null collection throws too.
      /// </summary>
      public Set(ICollection<T> items)
      {
         mMap = new Map<T, Boolean>(items.Count);
         foreach (T item in items) { mMap.Add(item, true); }
      }

      /// <summary>
      /// Permits a ReadOnlySet to be created that references the contents of
      /// this set.
      /// </summary>
      public ImmutableSet<T> ToImmutable()
      {
         return new ImmutableSet<T>(this);
      }

      public SyncSet<T> Synchronize()
      {
         return new SyncSet<T>(this);
      }

      #region ReadOnlySet<T> Members

      public void Add(T item)
      {
         // The indexer overwrites, so adding an existing item is a no-op rather than an error.
         mMap[item] = true;
      }

      public bool Contains(T item) 
      {
         return mMap.Contains(item);
      }

      #endregion

      #region ICollection<T> Members

      // From ICollection<T>
      public bool Remove(T item) 
      { 
         return mMap.Remove(item); 
      }

      public int Count { get { return mMap.Count; } }

      public void Clear() 
      { 
         mMap.Clear(); 
      }

      public void CopyTo(T[] array, int arrayIndex)
      {
         // A negative arrayIndex is treated as 0 instead of throwing; the array must hold Count
         // items past it.
         int index = Math.Max(arrayIndex, 0);
         foreach (T item in mMap.Keys)
         {
            array[index++] = item;
         }
      }

      public T[] ToArray()
      {
         T[] array = new T[Count];
         CopyTo(array, 0);
         return array;
      }

      public bool IsReadOnly { get { return false; } }

      #endregion

      #region IEnumerable<T> Members

      public IEnumerator<T> GetEnumerator()
      {
         // Key order follows the underlying dictionary and is not insertion order by contract.
         return mMap.Keys.GetEnumerator();
      }

      #endregion

      #region IEnumerable Members   

      IEnumerator IEnumerable.GetEnumerator() 
      { 
         return mMap.Keys.GetEnumerator(); 
      }

      #endregion

   }
}
