using System;

namespace QuabeVia {
   /// <summary>
   /// Typed array whose elements are each a string. Reading an element of another type throws
   /// InvalidCastException.
   /// </summary>
   [Serializable]
   public class StringArray : ArrayObject {
      public StringArray() {
      }
      public StringArray(int capacity) : base(capacity) {
      }
      public StringArray(string[] c) : base(c) {
      }

      public static implicit operator StringArray(string[] rhs) {
         return new StringArray(rhs);
      }

      public new string this[int index] {
         get { return (string)GetElement(index); }
         set { SetElement(index, value); }
      }
      public void Append(string item) {
         base.Append(item);
      }
      public void Insert(int index, string val) {
         base.Insert(index, val);
      }
      public void Remove(string item) {
         base.Remove(item);
      }
   }
}
