/*
 * Puts every IDictionary operation on top of the locked set of key/value pairs inherited from
 * SyncSet. Writes take Lock.WriterLock and reads take Lock.ReaderLock. Keys and Values return
 * copies taken under the lock, so later writes do not change a list that was already handed out.
 */
using System.Collections;
using System.Collections.Generic;

namespace QuabeVia.Utils
{
   public class SyncMap<TKey, TValue> : SyncSet<KeyValuePair<TKey, TValue>>, IDictionary<TKey, TValue>
   {
      /// <summary>
      /// Wrapping a Map makes the indexer's getter return default(TValue) for a missing key,
      /// because it forwards to Map's indexer. A plain Dictionary passed to the third constructor
      /// makes that getter throw instead.
      /// </summary>
      public SyncMap() : this(new Map<TKey, TValue>()) { }
      public SyncMap(int count) : this(new Map<TKey, TValue>(count)) { }

      /// <summary>
      /// Dict is the same object as the inherited Collection, so the dictionary calls and the
      /// inherited set calls share one lock.
      /// </summary>
      public SyncMap(IDictionary<TKey, TValue> dict) : base(dict) { }

      #region IDictionary<TKey,TValue> Members

      public void Add(TKey key, TValue value)
      {
         using (Lock.WriterLock)
         {
            Dict.Add(key, value);
         }
      }

      public bool ContainsKey(TKey key)
      {
         using (Lock.ReaderLock)
         {
            return Dict.ContainsKey(key);
         }
      }

      public ICollection<TKey> Keys
      {
         get
         {
            ICollection<TKey> result;
            using (Lock.ReaderLock)
            {
               // The copy is made inside the lock. The lock is released before the list is
               // returned.
               result = new List<TKey>(Dict.Keys);
            }
            return result;
         }
      }

      public bool Remove(TKey key)
      {
         using (Lock.WriterLock)
         {
            return Dict.Remove(key);
         }
      }

      public bool TryGetValue(TKey key, out TValue value)
      {
         using (Lock.ReaderLock)
         {
            return Dict.TryGetValue(key, out value);
         }
      }

      public ICollection<TValue> Values
      {
         get 
         {
            ICollection<TValue> result;
            using (Lock.ReaderLock)
            {
               result = new List<TValue>(Dict.Values);
            }
            return result;
         }
      }

      public TValue this[TKey key]
      {
         get 
         {
            TValue result;
            using (Lock.ReaderLock)
            {
               result = Dict[key];
            }
            return result;
         }
         set 
         {
            using (Lock.WriterLock)
            {
               Dict[key] = value;
            }
         }
      }

      #endregion

      private IDictionary<TKey, TValue> Dict { get { return (IDictionary<TKey, TValue>)Collection; } }
   }
}
