// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class KeyValue : global::Vmomi.DynamicData {
      public static new global::Vmomi.KeyValue NewInstance() {
         return (global::Vmomi.KeyValue)global::QuabeVia.DataObject.New(typeof(global::Vmomi.KeyValue));
      }
      /// <summary>
      /// Both fields start as non-null strings, matching properties that carry no
      /// OptionalAttribute.
      /// </summary>
      protected string mKey = "";
      protected string mValue = "";
      [global::QuabeVia.FilteredAsAttribute("key")]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("value")]
      public string Value {
         get { return this.mValue; }
         set { this.mValue = value; }
      }
   }
   [System.Serializable]
   public class KeyValueArray : global::QuabeVia.ArrayObject {
      public KeyValueArray() {
      }
      public KeyValueArray(int capacity) : base(capacity) {
      }
      public KeyValueArray(global::Vmomi.KeyValue[] c) : base(c) {
      }
      public static implicit operator KeyValueArray(global::Vmomi.KeyValue[] rhs) {
         // Implicit conversion from KeyValue[], so a plain array can be passed straight as
         // requestHeaders.
         return new KeyValueArray(rhs);
      }
      public new global::Vmomi.KeyValue this[int index] {
         get { return (global::Vmomi.KeyValue)GetElement(index); }
      }
      public void Append(global::Vmomi.KeyValue item) {
         // The object cast selects the base Append; without it the call binds to itself.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.KeyValue val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.KeyValue item) {
         Remove((object)item);
      }
   }
}
