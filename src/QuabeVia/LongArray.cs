using System;

namespace QuabeVia {
   /// <summary>
   /// Typed array whose elements are each a long. Reading an element of another type throws
   /// InvalidCastException.
   /// </summary>
   [Serializable]
   public class LongArray : ArrayObject {
      public LongArray() {
      }
      public LongArray(int capacity) : base(capacity) {
      }
      public LongArray(long[] c) : base(c) {
      }

      public static implicit operator LongArray(long[] rhs) {
         return new LongArray(rhs);
      }

      public new long this[int index] {
         get { return (long)GetElement(index); }
      }
      public void Append(long item) {
         base.Append(item);
      }
      public void Insert(int index, long val) {
         base.Insert(index, val);
      }
      public void Remove(long item) {
         base.Remove(item);
      }
   }
}
