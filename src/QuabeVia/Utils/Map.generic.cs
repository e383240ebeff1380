/*
 * Wraps an IDictionary, a new Dictionary unless one is passed in, and adds a few conveniences. The
 * indexer returns default(TValue) for a missing key instead of throwing. Inverse swaps keys and
 * values. ToReadOnlyMap and Synchronize build read-only and locked wrappers around a dictionary.
 * Every other member forwards straight to the wrapped dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace QuabeVia.Utils {

   /// <summary>
   /// Simple wrapper over .NET's Dictionary, adding slightly different GetValue behavior 
   /// and providing API's to convert the Map to ImmutableSet<>'s.
   /// </summary>
   public class Map<TKey, TValue> : IDictionary<TKey, TValue>, ReadOnlyMap<TKey, TValue>
   {
      protected IDictionary<TKey, TValue> mMap;

      public Map() { mMap = new Dictionary<TKey, TValue>(); }
      /// <summary>
      /// Uses the given dictionary as is, without copying it. Changes made through either reference
      /// are seen by both, and IsReadOnly reports that dictionary's own flag.
      /// </summary>
      public Map(IDictionary<TKey, TValue> dict) { mMap = dict; }
      public Map(int capacity) { mMap = new Dictionary<TKey, TValue>(capacity); }

      /// <summary>
      /// Permits a ReadOnlyMap to be created that references the contents of
      /// the given dictionary.
      /// </summary>
      public static ImmutableMap<TKey, TValue> ToReadOnlyMap(IDictionary<TKey, TValue> set)
      {
         // The returned map is a view over the given dictionary. It does not copy the entries.
         return new ImmutableMap<TKey,TValue>(set);
      }

      public SyncMap<TKey, TValue> Synchronize()
      {
         // The SyncMap locks only the calls made through it. Changes made directly on this Map
         // bypass that lock.
         return new SyncMap<TKey,TValue>(this);
      }

      /// <summary>
      /// Uses Add, so two keys that share a value make the call throw instead of silently keeping
      /// one. For example, {a:1, b:1} fails on the second entry.
      /// </summary>
      public static Map<TValue, TKey> Inverse(IDictionary<TKey, TValue> src)
      {
         Map<TValue, TKey> result = new Map<TValue,TKey>(src.Count);
         foreach(KeyValuePair<TKey,TValue> item in src)
         {
            result.Add(item.Value, item.Key);
         }
         return result;
      }

      public Map<TValue, TKey> Inverse()
      {
         return Inverse(this);
      }

      #region ReadOnlyMap<TKey,TValue> Members

      public TValue this[TKey key]
      {
         get
         {
            TValue result;
            result = default(TValue);
            // A missing key leaves result at default(TValue), so a stored null or zero looks the
            // same as an absent key. Use ContainsKey or TryGetValue to tell them apart.
            mMap.TryGetValue(key, out result);
            return result;
         }
         set
         {
            // Both Dictionary and Hashtable treat setting an existing key as an
            // overwrite operation, so we don't need to bother checking on the
            // current value first.
            mMap[key] = value;
         }
      }

      /// <summary>
      /// Checks keys only. The KeyValuePair overload below matches the key and the value together.
      /// </summary>
      public bool Contains(TKey key)
      {
         return ContainsKey(key);
      }

      public bool Contains(KeyValuePair<TKey, TValue> item)
      {
         return mMap.Contains(item);
      }

      public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
      {
         mMap.CopyTo(array, arrayIndex);
      }

      #endregion

      #region ReadOnlyCollection<TValue> Members

      /// <summary>
      /// Unlike the indexer's setter, this throws when the key is already present.
      /// </summary>
      public void Add(TKey key, TValue value)
      {
         mMap.Add(key, value);
      }

      public bool ContainsKey(TKey key)
      {
         return mMap.ContainsKey(key);
      }

      public ICollection<TKey> Keys
      {
         get { return mMap.Keys; }
      }

      public bool Remove(TKey key)
      {
         return mMap.Remove(key);
      }

      public bool TryGetValue(TKey key, out TValue value)
      {
         return mMap.TryGetValue(key, out value);
      }

      public ICollection<TValue> Values
      {
         get { return mMap.Values; }
      }

      #endregion

      #region ICollection<KeyValuePair<TKey,TValue>> Members

      public void Add(KeyValuePair<TKey, TValue> item)
      {
         mMap.Add(item);
      }

      public virtual void Clear()
      {
         mMap.Clear();
      }

      public int Count
      {
         get { return mMap.Count; }
      }

      public bool IsReadOnly
      {
         get { return mMap.IsReadOnly; }
      }

      public bool Remove(KeyValuePair<TKey, TValue> item)
      {
         return mMap.Remove(item);
      }

      #endregion

      #region IEnumerable<KeyValuePair<TKey,TValue>> Members

      public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
      {
         return mMap.GetEnumerator();
      }

      #endregion

      #region IEnumerable Members

      IEnumerator IEnumerable.GetEnumerator() { return mMap.GetEnumerator(); }

      #endregion

   }
}
