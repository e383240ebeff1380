using System;

namespace QuabeVia {
   /// <summary>
   /// Typed array whose elements are each a method name. Reading an element of another type throws
   /// InvalidCastException.
   /// </summary>
   [Serializable]
   public class MethodNameArray : ArrayObject {
      public MethodNameArray() {
      }
      public MethodNameArray(int capacity) : base(capacity) {
      }
      public MethodNameArray(MethodName[] c) : base(c) {
      }

      public static implicit operator MethodNameArray(MethodName[] rhs) {
         return new MethodNameArray(rhs);
      }

      public new MethodName this[int index] {
         get { return (MethodName)GetElement(index); }
      }
      public void Append(MethodName item) {
         base.Append(item);
      }
      public void Insert(int index, MethodName val) {
         base.Insert(index, val);
      }
      public void Remove(MethodName item) {
         base.Remove(item);
      }
   }
}
