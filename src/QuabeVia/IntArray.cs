using System;

namespace QuabeVia {
   /// <summary>
   /// Typed array whose elements are each an int. Reading an element of another type throws
   /// InvalidCastException.
   /// </summary>
   [Serializable]
   public class IntArray : ArrayObject {
      public IntArray() {
      }
      public IntArray(int capacity) : base(capacity) {
      }
      public IntArray(int[] c) : base(c) {
      }

      public static implicit operator IntArray(int[] rhs) {
         return new IntArray(rhs);
      }

      public new int this[int index] {
         get { return (int)GetElement(index); }
      }
      public void Append(int item) {
         base.Append(item);
      }
      public void Insert(int index, int val) {
         base.Insert(index, val);
      }
      public void Remove(int item) {
         base.Remove(item);
      }
   }
}
