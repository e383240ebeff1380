using System;

namespace QuabeVia {
   /// <summary>
   /// Typed array whose elements are each a fault. Reading an element of another type throws
   /// InvalidCastException.
   /// </summary>
   [Serializable]
   public class MethodFaultArray : ArrayObject {
      public MethodFaultArray() {
      }
      public MethodFaultArray(int capacity) : base(capacity) {
      }
      public MethodFaultArray(MethodFault[] c) : base(c) {
      }

      public static implicit operator MethodFaultArray(MethodFault[] rhs) {
         return new MethodFaultArray(rhs);
      }

      public new MethodFault this[int index] {
         get { return (MethodFault)GetElement(index); }
      }
      public void Append(MethodFault item) {
         base.Append(item);
      }
      public void Insert(int index, MethodFault val) {
         base.Insert(index, val);
      }
      public void Remove(MethodFault item) {
         base.Remove(item);
      }
   }
}
