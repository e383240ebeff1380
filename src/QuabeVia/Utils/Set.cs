using System;
using System.Collections;

namespace QuabeVia.Utils {
   /// <summary>
   /// A generic base class that other set-like classes are to derive from.
   /// By default, this class provides fast insert, delete and query operations
   /// which are O(1) in time.
   /// 
   /// As currently implemented, clients will need to explicitly insert
   /// the cast operation: ((Set)foo).Add. 
   /// </summary>
   public class Set : IEnumerable
   {
      /// <summary>
      /// Items are stored as keys; the stored value is a placeholder.
      /// </summary>
      private Hashtable mHashtable;

      /// <summary>
      /// Creates a new instance with the default initial capacity.
      /// </summary>
      protected Set() { mHashtable = new Hashtable(); }

      /// <summary>
      /// Creates a new instance with the requested initial capacity.
      /// </summary>
      protected Set(int capacity) { mHashtable = new Hashtable(capacity); } 

      /// <summary>
      /// Creates a new, possibly synchronized instance.
      /// </summary>
      protected Set(bool synchronized)
      {
         mHashtable = new Hashtable();
         if (synchronized) {
            // Only the wrapper is kept, so every access goes through the synchronized table.
            mHashtable = Hashtable.Synchronized(mHashtable);
         }
      }

      /// <summary>
      /// Creates a new, possibly synchronized instance with the requested initial capacity.
      /// </summary>
      protected Set(int capacity, bool synchronized)
      {
         mHashtable = new Hashtable(capacity);
         if (synchronized) {
            // Same as the capacity-less form: only the synchronized wrapper is kept.
            mHashtable = Hashtable.Synchronized(mHashtable);
         }
      }

      /// <summary>
      /// Returns as an ICollection the set of keys contained by this collection.
      /// </summary>
      protected ICollection Keys { get { return mHashtable.Keys; } }

      /// <summary>
      /// Inserts an item in this collection.
      /// </summary>
      protected void Add(object item) { mHashtable[item] = 1; }

      /// <summary>
      /// Returns true if (and only if) this collection contains an object
      /// that .Equal the given item.
      /// </summary>
      protected bool Contains(object item) { return mHashtable.Contains(item); }

      /// <summary>
      /// Removes an item from this collection.
      /// </summary>
      protected void Remove(object item) { mHashtable.Remove(item); }

      /// <summary>
      /// Given a Type, return an array of that type containing the contents of this set.
      /// 
      /// http://msdn2.microsoft.com/en-us/library/system.collections.iequalitycomparer.aspx
      /// says use ArrayList.ToArray(Type type)
      /// </summary>
      protected Array ToArray(Type type)
      {
         // Throws if any item cannot be stored in an array of the given type.
         return new ArrayList(mHashtable.Keys).ToArray(type);
      }

      //
      // Base props/methods that are useful as a base class
      //


      /// <summary>
      /// The sync root is useful if you want to synchronize the objects contained by this container.
      /// 
      /// The following should synchronize the objects in a container
      ///
      /// lock (foo.SyncRoot) { ... }
      /// </summary>
      public object SyncRoot { get { return mHashtable.SyncRoot; } }

      /// <summary>
      /// The number of items contained in the set.
      /// </summary>
      public int Count { get { return mHashtable.Count; } }

      /// <summary>
      /// Empties this object of all content.
      /// </summary>
      public virtual void Clear() { mHashtable.Clear(); }

      /// <summary>
      /// Used to permit this object to be accessed in a standard OOP way.
      ///
      /// foreach(object o in mySet) { ... }
      /// </summary>
      /// <returns></returns>
      public virtual IEnumerator GetEnumerator()
      {
         // A synchronized table is snapshotted so enumeration does not share live keys with
         // writers.
         if (!mHashtable.IsSynchronized) {
            return mHashtable.Keys.GetEnumerator();
         }
         return new System.Collections.ArrayList(mHashtable.Keys).GetEnumerator();
      } // GetEnumerator

   } // class Set

}
