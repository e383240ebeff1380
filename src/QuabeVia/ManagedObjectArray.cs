using System;

namespace QuabeVia {
   /// <summary>
   /// Typed array whose elements are each a managed object. Reading an element of another type
   /// throws InvalidCastException.
   /// </summary>
   [Serializable]
   public class ManagedObjectArray : ArrayObject {
      public ManagedObjectArray() {
      }
      public ManagedObjectArray(int capacity) : base(capacity) {
      }
      public ManagedObjectArray(ManagedObject[] c) : base(c) {
      }

      public static implicit operator ManagedObjectArray(ManagedObject[] rhs) {
         return new ManagedObjectArray(rhs);
      }

      public new ManagedObject this[int index] {
         get { return (ManagedObject)GetElement(index); }
      }
      public void Append(ManagedObject item) {
         base.Append(item);
      }
      public void Insert(int index, ManagedObject val) {
         base.Insert(index, val);
      }
      public void Remove(ManagedObject item) {
         base.Remove(item);
      }
   }
}
