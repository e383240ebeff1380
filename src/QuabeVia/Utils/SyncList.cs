/*
 * A List<T> guarded by a reader-writer lock. Reads take the reader lock and changes take the
 * writer lock, so each single call is done under the lock. Enumeration walks a copy taken under
 * the reader lock, so the lock is not held during a foreach, and changes made meanwhile neither
 * show up nor break the loop. Lock is public so callers can take the same lock around a series of
 * calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace QuabeVia.Utils
{
   /// <summary>
   /// A list guarded by a reader-writer lock, in the manner of SyncSet; enumerating walks a
   /// snapshot taken under the read lock.
   /// </summary>
   public class SyncList<T> : IList<T>
   {
      List<T> mList = new List<T>();
      RWLock mLock = new RWLock();
      /// <summary>
      /// A check followed by an action, such as reading Count and then indexing, can be interleaved
      /// with other threads unless the caller holds this lock across both calls.
      /// </summary>
      public RWLock Lock { get { return mLock; } }

      public T this[int index]
      {
         get
         {
            using (Lock.ReaderLock)
            {
               // A bad index throws from inside the using block, and the lock is still released
               // when the block ends.
               return mList[index];
            }
         }
         set
         {
            using (Lock.WriterLock)
            {
               mList[index] = value;
            }
         }
      }

      public int Count
      {
         get
         {
            using (Lock.ReaderLock)
            {
               return mList.Count;
            }
         }
      }

      public bool IsReadOnly
      {
         // The list can always be changed.
         get { return false; }
      }

      public void Add(T item)
      {
         using (Lock.WriterLock)
         {
            mList.Add(item);
         }
      }

      public void AddRange(IEnumerable<T> items)
      {
         using (Lock.WriterLock)
         {
            mList.AddRange(items);
         }
      }

      public void Insert(int index, T item)
      {
         using (Lock.WriterLock)
         {
            mList.Insert(index, item);
         }
      }

      public bool Remove(T item)
      {
         using (Lock.WriterLock)
         {
            return mList.Remove(item);
         }
      }

      public void RemoveAt(int index)
      {
         using (Lock.WriterLock)
         {
            mList.RemoveAt(index);
         }
      }

      public void Clear()
      {
         using (Lock.WriterLock)
         {
            mList.Clear();
         }
      }

      public bool Contains(T item)
      {
         using (Lock.ReaderLock)
         {
            return mList.Contains(item);
         }
      }

      public int IndexOf(T item)
      {
         using (Lock.ReaderLock)
         {
            return mList.IndexOf(item);
         }
      }

      public int FindIndex(Predicate<T> match)
      {
         using (Lock.ReaderLock)
         {
            // The predicate runs while the reader lock is held.
            return mList.FindIndex(match);
         }
      }

      public void CopyTo(T[] array, int arrayIndex)
      {
         using (Lock.ReaderLock)
         {
            mList.CopyTo(array, arrayIndex);
         }
      }

      /// <summary>
      /// A copy of the list as it stands: the same items in a new list.
      /// </summary>
      public List<T> Clone()
      {
         using (Lock.ReaderLock)
         {
            // The new list has the same items, but later changes to either list do not affect the
            // other.
            return new List<T>(mList);
         }
      }

      public IEnumerator<T> GetEnumerator()
      {
         // Each enumeration copies the whole list, which costs time and memory in proportion to
         // its length.
         return Clone().GetEnumerator();
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         return GetEnumerator();
      }
   }
}
