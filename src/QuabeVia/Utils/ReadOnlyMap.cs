using System.Collections.Generic;

namespace QuabeVia.Utils {

   /// <summary>
   /// Read-only view of a map: lookup by key, keys, values and count.
   /// </summary>
   public interface ReadOnlyMap<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
   {
      TValue this[TKey key] { get; }
      bool ContainsKey(TKey key);
      bool TryGetValue(TKey key, out TValue value);
      ICollection<TKey> Keys { get; }
      ICollection<TValue> Values { get; }
      int Count { get; }
   }
}
