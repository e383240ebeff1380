using System;
using System.Collections;
using System.Collections.Generic;

namespace VimSearchUI.Common
{
   /// <summary>
   /// A list that several threads may use at once: each operation holds the list's lock, and
   /// enumeration walks a copy taken when it starts, so changes made meanwhile do not break it.
   /// </summary>
   [Serializable]
   public class SyncList<T> : IList<T>
   {
      private readonly List<T> mItems = new List<T>();

      public T this[int index]
      {
         get { lock (mItems) { return mItems[index]; } }
         set { lock (mItems) { mItems[index] = value; } }
      }

      public int Count
      {
         get { lock (mItems) { return mItems.Count; } }
      }

      public bool IsReadOnly
      {
         get { return false; }
      }

      public int IndexOf(T item)
      {
         lock (mItems) { return mItems.IndexOf(item); }
      }

      public int FindIndex(Predicate<T> match)
      {
         lock (mItems) { return mItems.FindIndex(match); }
      }

      public void Insert(int index, T item)
      {
         lock (mItems) { mItems.Insert(index, item); }
      }

      public void RemoveAt(int index)
      {
         lock (mItems) { mItems.RemoveAt(index); }
      }

      public void Add(T item)
      {
         lock (mItems) { mItems.Add(item); }
      }

      public void AddRange(IEnumerable<T> items)
      {
         // Copied before the lock is taken, so adding a list to itself is safe.
         List<T> copy = new List<T>(items);
         lock (mItems) { mItems.AddRange(copy); }
      }

      public void Clear()
      {
         lock (mItems) { mItems.Clear(); }
      }

      public bool Contains(T item)
      {
         lock (mItems) { return mItems.Contains(item); }
      }

      public void CopyTo(T[] array, int arrayIndex)
      {
         lock (mItems) { mItems.CopyTo(array, arrayIndex); }
      }

      public bool Remove(T item)
      {
         lock (mItems) { return mItems.Remove(item); }
      }

      /// <summary>
      /// A new list holding the same items.
      /// </summary>
      public SyncList<T> Clone()
      {
         SyncList<T> clone = new SyncList<T>();
         lock (mItems) { clone.mItems.AddRange(mItems); }
         return clone;
      }

      public IEnumerator<T> GetEnumerator()
      {
         List<T> snapshot;
         lock (mItems) { snapshot = new List<T>(mItems); }
         return snapshot.GetEnumerator();
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         return GetEnumerator();
      }
   }
}
