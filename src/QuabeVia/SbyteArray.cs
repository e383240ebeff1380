using System;

namespace QuabeVia {
   /// <summary>
   /// Typed array whose elements are each an sbyte (a byte on the wire). Reading an element of
   /// another type throws InvalidCastException.
   /// </summary>
   [Serializable]
   public class SbyteArray : ArrayObject {
      public SbyteArray() {
      }
      public SbyteArray(int capacity) : base(capacity) {
      }
      public SbyteArray(sbyte[] c) : base(c) {
      }

      public static implicit operator SbyteArray(sbyte[] rhs) {
         return new SbyteArray(rhs);
      }

      public new sbyte this[int index] {
         get { return (sbyte)GetElement(index); }
      }
      public void Append(sbyte item) {
         base.Append(item);
      }
      public void Insert(int index, sbyte val) {
         base.Insert(index, val);
      }
      public void Remove(sbyte item) {
         base.Remove(item);
      }
   }
}
