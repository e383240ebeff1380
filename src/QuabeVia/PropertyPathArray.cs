using System;

namespace QuabeVia {
   /// <summary>
   /// Typed array whose elements are each a property path. Reading an element of another type
   /// throws InvalidCastException.
   /// </summary>
   [Serializable]
   public class PropertyPathArray : ArrayObject {
      public PropertyPathArray() {
      }
      public PropertyPathArray(int capacity) : base(capacity) {
      }
      public PropertyPathArray(PropertyPath[] c) : base(c) {
      }

      public static implicit operator PropertyPathArray(PropertyPath[] rhs) {
         return new PropertyPathArray(rhs);
      }

      public new PropertyPath this[int index] {
         get { return (PropertyPath)GetElement(index); }
      }
      public void Append(PropertyPath item) {
         base.Append(item);
      }
      public void Insert(int index, PropertyPath val) {
         base.Insert(index, val);
      }
      public void Remove(PropertyPath item) {
         base.Remove(item);
      }
   }
}
