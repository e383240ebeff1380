using System.Collections;
using System.Collections.Generic;

namespace QuabeVia.Utils
{
    /// <summary>
    /// The WeakMap data structure maintains a map of key-value pairs, where all the values are weakref'd
    /// objects.  The value references can be zeroed out at any time and thus the entire map
    /// reports pseudo-empty.
    /// All the association values in the WeakMap must implement IWeakReference interface
    /// which allows us to test if any of the
    /// values were garbage collected.
    /// </summary>
    public class WeakMap<TKey, TValue> : WeakMap,
        IEnumerable<KeyValuePair<TKey, TValue>>
        where TValue : class, IWeakReference
    {
        // The actual map data are stored in this object

        private SyncMap<TKey, TValue> mMap;

        /// <summary>
        /// Create a new instance of WeakMap with weak-referenced objects.
        /// </summary>
        public WeakMap()
        {
            // The map is a SyncMap; entries whose values are no longer alive stay in it until
            // Cleanup runs.
            mMap = new SyncMap<TKey, TValue>();
        }

        /// <summary>
        /// Collects dead keys first and removes them in a second pass, because removing from mMap
        /// while enumerating it would change the collection under the enumerator.
        /// </summary>
        protected override void Cleanup()
        {
            // Similar to hashtable rehashing, we inefficiently (space and time) take an
            // extra pass through the data in order to modify the underlying collection

            List<TKey> removeList = new List<TKey>();
            foreach (KeyValuePair<TKey, TValue> item in mMap)
            {
                TValue value = item.Value;
                // Values are never null here only if callers never stored null; a null value would
                // throw on IsAlive.
                if (!value.IsAlive)
                    removeList.Add(item.Key);
            }
            foreach (TKey key in removeList)
                mMap.Remove(key);
            foreach (TKey key in removeList)
                Log.Trace(string.Format("WeakMap - Removed {0} '{1}'", typeof(TValue).Name, key), Log.TraceType.DetailedInfo);
        }



        /// <summary>
        /// Implement IEnumerable of KeyValuePair structure.  This method does not
        /// trim away Entries if their references points to null.  Enumerator client must
        /// manually call Cleanup to ensure that the only remaining entries have alive references.
        /// </summary>
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return mMap.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        /// <summary>
        /// Returns true if the key exists and its value is still alive.
        /// </summary>
        public bool ContainsKey(TKey key)
        {
            // Relies on the SyncMap indexer returning null for a missing key rather than throwing.
            TValue x = mMap[key];
            if (x == null) return false;
            return x.IsAlive;
        }

        /// <summary>
        /// Unlike ContainsKey and the indexer, this does not check IsAlive, so it can return true
        /// with a value that is no longer alive.
        /// </summary>
        public bool TryGetValue(TKey key, out TValue value)
        {
            TValue value2;
            bool ok = mMap.TryGetValue(key, out value2);
            value = value2;
            return ok;
        }

        /// <summary>
        /// Indexer which returns the value of the weakref'd object given a "normal" reference key,
        /// or the default value if the object is no longer alive.
        /// </summary>
        public TValue this[TKey key]
        {
            get
            {
                TValue value = mMap[key];
                if (value == null)
                    return default(TValue); // either key doesn't exist or it returned null
                return value.IsAlive ? value : default(TValue);
            }
            set
            {
                // Overwrites any existing entry for the key, whereas Add goes through mMap.Add for
                // a new key.
                mMap[key] = value;
                LogAdd(key, value);
            }
        }
        public void Add(TKey key, TValue value)
        {
            mMap.Add(key, value);
            LogAdd(key, value);
        }

        private void LogAdd(TKey key, TValue value)
        {
            Log.Trace(string.Format("WeakMap - Created {0} '{1}'", typeof(TValue).Name, key), Log.TraceType.DetailedInfo);
        }

        public void Clear()
        {
            mMap.Clear();
        }
    }
}
