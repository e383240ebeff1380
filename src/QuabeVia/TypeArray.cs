using System;

namespace QuabeVia {
   /// <summary>
   /// Typed array whose elements are each a type (its wire type name on the wire). Reading an
   /// element of another type throws InvalidCastException.
   /// </summary>
   [Serializable]
   public class TypeArray : ArrayObject {
      public TypeArray() {
      }
      public TypeArray(int capacity) : base(capacity) {
      }
      public TypeArray(Type[] c) : base(c) {
      }

      public static implicit operator TypeArray(Type[] rhs) {
         return new TypeArray(rhs);
      }

      public new Type this[int index] {
         get { return (Type)GetElement(index); }
      }
      public void Append(Type item) {
         base.Append(item);
      }
      public void Insert(int index, Type val) {
         base.Insert(index, val);
      }
      public void Remove(Type item) {
         base.Remove(item);
      }
   }
}
