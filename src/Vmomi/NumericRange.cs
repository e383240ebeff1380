// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NumericRange : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance with new, so the static type at the call site decides which one
      /// runs. The object that DataObject.New returns for this type is then cast. Any other class
      /// throws InvalidCastException, so the typeof argument and the cast must name the same class.
      /// </summary>
      public static new global::Vmomi.NumericRange NewInstance() {
         return (global::Vmomi.NumericRange)global::QuabeVia.DataObject.New(typeof(global::Vmomi.NumericRange));
      }
      /// <summary>
      /// Both fields default to 0, and each setter stores any int on its own. Nothing here keeps
      /// Start at or below End, so Start 10 with End 3 is held exactly as given.
      /// </summary>
      protected int mStart;
      protected int mEnd;
      [global::QuabeVia.FilteredAsAttribute("start")]
      public int Start {
         get { return this.mStart; }
         set { this.mStart = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("end")]
      public int End {
         get { return this.mEnd; }
         set { this.mEnd = value; }
      }
   }
   [System.Serializable]
   public class NumericRangeArray : global::QuabeVia.ArrayObject {
      public NumericRangeArray() {
      }
      public NumericRangeArray(int capacity) : base(capacity) {
      }
      public NumericRangeArray(global::Vmomi.NumericRange[] c) : base(c) {
      }
      public static implicit operator NumericRangeArray(global::Vmomi.NumericRange[] rhs) {
         return new NumericRangeArray(rhs);
      }
      public new global::Vmomi.NumericRange this[int index] {
         get { return (global::Vmomi.NumericRange)GetElement(index); }
      }
      /// <summary>
      /// The cast to object sends the call to the base ArrayObject overload. Without it, overload
      /// resolution would pick this typed Append again and recurse until the stack overflows.
      /// Insert and Remove below rely on the same cast.
      /// </summary>
      public void Append(global::Vmomi.NumericRange item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.NumericRange val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.NumericRange item) {
         Remove((object)item);
      }
   }
}
