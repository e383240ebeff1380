using System.Collections.Generic;

namespace QuabeVia.Utils {

   /// <summary>
   /// This class represents a map-like view over a dictionary.  It allows
   /// clients to do read-only operations on the map, and will fail an
   /// assertion for write-like operations.  Clients that wish to
   /// modify the dictionary should call Copy, with the following code:
   ///
   ///            myMap.Copy(new Map<TKey, TValue>(myMap));
   /// </summary>
   public class ImmutableMap<TKey, TValue> : ImmutableSet<KeyValuePair<TKey,TValue>>, IDictionary<TKey,TValue>, ReadOnlyMap<TKey,TValue>

   {
      /// <summary>
      /// The dictionary is held as the base collection and cast back by Dict.
      /// </summary>
      public ImmutableMap(IDictionary<TKey, TValue> wrapped) : base(wrapped) { }

      #region ReadOnlyMap<TKey,TValue> Members

      public bool ContainsKey(TKey key) { return Dict.ContainsKey(key); }
      public ICollection<TKey> Keys { get { return Dict.Keys; } }
      public bool TryGetValue(TKey key, out TValue value) { return Dict.TryGetValue(key, out value); }
      public ICollection<TValue> Values { get { return Dict.Values; } }
      /// <summary>
      /// Key-based mutators assert like the inherited ones and never change the map.
      /// </summary>
      public void Add(TKey key, TValue value) { Diagnostics.Unknown.Assert(false, ERROR); }
      public bool Remove(TKey key) { Diagnostics.Unknown.Assert(false, ERROR); return false; }
      public TValue this[TKey key]
      {
         // Unlike Map, a missing key throws here, as the wrapped dictionary decides.
         get { return Dict[key]; }
         set { Diagnostics.Unknown.Assert(false, ERROR); }
      }
      
      #endregion

      /// <summary>
      /// The cast always succeeds because the constructor accepts only an IDictionary.
      /// </summary>
      private IDictionary<TKey, TValue> Dict { get { return (IDictionary<TKey, TValue>)Collection; } }
   }
}
