using System;
using System.Collections;
using System.Collections.Generic;

namespace QuabeVia.Utils
{
   /// <summary>
   /// Guards a wrapped ICollection with an RWLock. Adds, removes and clears run under
   /// Lock.WriterLock, while Contains, CopyTo and ToArray run under Lock.ReaderLock. Enumeration
   /// works on a copy taken under the reader lock. The protected Collection property gives derived
   /// types such as SyncMap the same wrapped object, so they can apply the same Lock.
   /// </summary>
   public class SyncSet<T> : ICollection<T>
   {
      ICollection<T> mCollection;
      RWLock mLock;
      public RWLock Lock { get { return mLock; } }

      public SyncSet() : this(new Set<T>()) { }
      public SyncSet(int count) : this(new Set<T>(count)) { }

      public SyncSet(ICollection<T> coll)
      {
         mCollection = coll;
         mLock = new RWLock();
      }

      public void Add(T item)
      {
         using (Lock.WriterLock)
         {
            // The Contains check makes Add ignore duplicates, even when the wrapped collection
            // would otherwise accept them.
            if (!mCollection.Contains(item))
            {
               mCollection.Add(item);
            }
         }
      }

      public void Clear()
      {
         using (Lock.WriterLock)
         {
            mCollection.Clear();
         }
      }

      public bool Contains(T item)
      {
         using (Lock.ReaderLock)
         {
            return mCollection.Contains(item);
         }
      }

      public void CopyTo(T[] array, int arrayIndex)
      {
            using (Lock.ReaderLock)
            {
               mCollection.CopyTo(array, arrayIndex);
            }
      }

      public int Count
      {
         get 
         { 
            // Count and IsReadOnly read the collection without taking the lock.
            return mCollection.Count; 
         }
      }

      public bool IsReadOnly
      {
         get { return mCollection.IsReadOnly; }
      }

      public bool Remove(T item)
      {
         using (Lock.WriterLock)
         {
            return mCollection.Remove(item);
         }
      }

      public T[] ToArray()
      {
         // Count is read under the same lock as the copy, so the array always fits.
         using (Lock.ReaderLock)
         {
            T[] array = new T[mCollection.Count];
            mCollection.CopyTo(array, 0);
            return array;
         }
      }

      // Adding or removing an item from the collection invalidates this iterator
      public IEnumerator<T> GetEnumerator()
      {
         IEnumerator<T> result;
         using (Lock.ReaderLock)
         {
            // The list copy is made under the lock, so the enumerator keeps going through the
            // items as they were when it was created.
            result = new System.Collections.Generic.List<T>(mCollection).GetEnumerator();
         }
         return result;
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         return GetEnumerator();
      }

      /// <summary>
      /// Lets derived classes reach the wrapped collection directly, so they can apply their own
      /// locking around it.
      /// </summary>
      protected ICollection<T> Collection { get { return mCollection; } }
   }
}
