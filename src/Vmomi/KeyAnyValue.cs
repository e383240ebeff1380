// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class KeyAnyValue : global::Vmomi.DynamicData {
      public static new global::Vmomi.KeyAnyValue NewInstance() {
         return (global::Vmomi.KeyAnyValue)global::QuabeVia.DataObject.New(typeof(global::Vmomi.KeyAnyValue));
      }
      /// <summary>
      /// Key starts as a non-null string and Value as null, so a fresh pair has a Key but no Value
      /// until one is set.
      /// </summary>
      protected string mKey = "";
      /// <summary>
      /// Typed object, so it accepts any value, including boxed value types that a reader must cast
      /// back.
      /// </summary>
      protected object mValue;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("value")]
      public object Value {
         get { return this.mValue; }
         set { this.mValue = value; }
      }
   }
   [System.Serializable]
   public class KeyAnyValueArray : global::QuabeVia.ArrayObject {
      public KeyAnyValueArray() {
      }
      public KeyAnyValueArray(int capacity) : base(capacity) {
      }
      public KeyAnyValueArray(global::Vmomi.KeyAnyValue[] c) : base(c) {
      }
      /// <summary>
      /// Converts a plain KeyAnyValue[] implicitly by wrapping it with the array constructor.
      /// </summary>
      public static implicit operator KeyAnyValueArray(global::Vmomi.KeyAnyValue[] rhs) {
         return new KeyAnyValueArray(rhs);
      }
      public new global::Vmomi.KeyAnyValue this[int index] {
         get { return (global::Vmomi.KeyAnyValue)GetElement(index); }
      }
      public void Append(global::Vmomi.KeyAnyValue item) {
         // Forwarded as object so it reaches the base Append rather than this overload.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.KeyAnyValue val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.KeyAnyValue item) {
         Remove((object)item);
      }
   }
}
