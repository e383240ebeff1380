using System.Collections.Generic;

namespace QuabeVia.Utils {

   /// <summary>
   /// Read-only view of an indexed collection: lookup by position, membership and count.
   /// </summary>
   public interface ReadOnlyList<T> : IEnumerable<T>
   {
      T this[int i] { get; }
      bool Contains(T item);
      int Count { get; }
   }
}
