using System;
using System.Collections;

namespace QuabeVia.Utils {

   /// <summary>
   /// A generic base class that other map-like classes are to derive from.
   /// By default, this class provides fast insert, delete and query operations
   /// which are O(1) in time.
   /// 
   /// As currently implemented, clients will need to explicitly insert
   /// the cast operation: ((Map)foo).Add. 
   /// </summary>
   public class Map
   {
      /// <summary>
      /// Keys must be non-null, as Hashtable requires.
      /// </summary>
      private Hashtable mHashtable;

      /// <summary>
      /// Creates a new instance with the default initial capacity.
      /// </summary>
      protected Map() 
      {
         mHashtable = new Hashtable();
      }

      /// <summary>
      /// Creates a new instance with the requested initial capacity.
      /// </summary>
      protected Map(int capacity)
      {
         mHashtable = new Hashtable(capacity);
      }

      /// <summary>
      /// Creates a new, possibly synchronized instance.
      /// </summary>
      protected Map(bool synchronized)
      {
         mHashtable = new Hashtable();
         if (synchronized) {
            // Only the synchronized wrapper is kept, so all access goes through it.
            mHashtable = Hashtable.Synchronized(mHashtable);
         }
      }

      /// <summary>
      /// Creates a new, possibly synchronized instance with the requested initial capacity.
      /// </summary>
      protected Map(int capacity, bool synchronized)
      {
         mHashtable = new Hashtable(capacity);
         if (synchronized) {
            mHashtable = Hashtable.Synchronized(mHashtable);
         }
      }

      /// <summary>
      /// The values of a map may be any object in the key domain.  Clients
      /// should always test the value that is returned for null because
      /// there's no way to differentiate "value is null" from "no mapping".
      ///
      /// Clients that wish to do a binary if test should use the Contains
      /// method, check their domain to ensure that null != "any value that
      /// can be in the domain".  Clients will find that the returned value
      /// is more seamlessly cast to the correct type though.
      /// </summary>
      protected object this[object key] { get { return mHashtable[key]; } set { mHashtable[key] = value; } }

      /// <summary>
      /// Returns true if (and only if) this map contains a value for the given key.
      /// </summary>
      /// <param name="key"></param>
      /// <returns></returns>
      protected bool Contains(object key) { return mHashtable.Contains(key); }

      /// <summary>
      /// Removing an absent key is a no-op.
      /// </summary>
      protected void Remove(object key) { mHashtable.Remove(key); }
      
      /// <summary>
      /// Copies each value to key into inverse; values that repeat keep the last key enumerated, in
      /// hashtable order.
      /// </summary>
      protected void SetupInverseMap(Map inverse)
      {
         foreach (DictionaryEntry de in mHashtable)
         {
            inverse[de.Value] = de.Key;
         }
      }

      /// <summary>
      /// Locking on this is needed for safe enumeration of Keys or Values, even when synchronized.
      /// </summary>
      public object SyncRoot { get { return mHashtable.SyncRoot; } }

      public int Count { get { return mHashtable.Count; } }

      /// <summary>
      /// Empties this object of all content.
      /// </summary>
      public void Clear() { mHashtable.Clear(); }

      /// <summary>
      /// Live view of the table, not a copy.
      /// </summary>
      public System.Collections.ICollection Values { get { return mHashtable.Values; } }

      public ICollection Keys { get { return mHashtable.Keys; } }

   } // class Map

}
