using System.Collections.Generic;

namespace QuabeVia.Utils {

   /// <summary>
   /// Read-only view of a set: membership, count and copies of the items.
   /// </summary>
   public interface ReadOnlySet<T> : IEnumerable<T>
   {
      bool Contains(T item);
      void CopyTo(T[] array, int arrayIndex);
      T[] ToArray();
      int Count { get; }
   }
}
