using System;

namespace QuabeVia {
   /// <summary>
   /// Typed array whose elements are each a float. Reading an element of another type throws
   /// InvalidCastException.
   /// </summary>
   [Serializable]
   public class FloatArray : ArrayObject {
      public FloatArray() {
      }
      public FloatArray(int capacity) : base(capacity) {
      }
      public FloatArray(float[] c) : base(c) {
      }

      public static implicit operator FloatArray(float[] rhs) {
         return new FloatArray(rhs);
      }

      public new float this[int index] {
         get { return (float)GetElement(index); }
      }
      public void Append(float item) {
         base.Append(item);
      }
      public void Insert(int index, float val) {
         base.Insert(index, val);
      }
      public void Remove(float item) {
         base.Remove(item);
      }
   }
}
