using System;

namespace QuabeVia {
   /// <summary>
   /// Typed array whose elements are any value (a string, a number, a data object ...).
   /// </summary>
   [Serializable]
   public class AnyArray : ArrayObject {
      public AnyArray() {
      }
      public AnyArray(int capacity) : base(capacity) {
      }
      public AnyArray(object[] c) : base(c) {
      }

      public static implicit operator AnyArray(object[] rhs) {
         return new AnyArray(rhs);
      }

      public new object this[int index] {
         get { return GetElement(index); }
      }
      public void Append(object item) {
         base.Append(item);
      }
      public void Insert(int index, object val) {
         base.Insert(index, val);
      }
      public void Remove(object item) {
         base.Remove(item);
      }
   }
}
