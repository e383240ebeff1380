// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Option {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class OptionValue : global::Vmomi.DynamicData {
      public static new global::Vmomi.Option.OptionValue NewInstance() {
         return (global::Vmomi.Option.OptionValue)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Option.OptionValue));
      }
      /// <summary>
      /// Key has no OptionalAttribute and starts as an empty string, so it reads as text rather
      /// than null until set. The optional Value starts null.
      /// </summary>
      protected string mKey = "";
      /// <summary>
      /// Value is typed object, so value types are stored boxed and must be unboxed to their exact
      /// type. After Value = 5, (int)Value works but (long)Value throws InvalidCastException.
      /// </summary>
      protected object mValue;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("value")]
      [global::QuabeVia.OptionalAttribute()]
      public object Value {
         get { return this.mValue; }
         set { this.mValue = value; }
      }
   }
   [System.Serializable]
   public class OptionValueArray : global::QuabeVia.ArrayObject {
      public OptionValueArray() {
      }
      public OptionValueArray(int capacity) : base(capacity) {
      }
      public OptionValueArray(global::Vmomi.Option.OptionValue[] c) : base(c) {
      }
      /// <summary>
      /// Goes through the array constructor, so an OptionValue[] can be passed straight to
      /// UpdateValues without an explicit wrapper.
      /// </summary>
      public static implicit operator OptionValueArray(global::Vmomi.Option.OptionValue[] rhs) {
         return new OptionValueArray(rhs);
      }
      public new global::Vmomi.Option.OptionValue this[int index] {
         get { return (global::Vmomi.Option.OptionValue)GetElement(index); }
      }
      /// <summary>
      /// Append, Insert and Remove cast to object so the base overloads run, instead of these typed
      /// methods calling themselves until the stack overflows.
      /// </summary>
      public void Append(global::Vmomi.Option.OptionValue item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Option.OptionValue val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Option.OptionValue item) {
         Remove((object)item);
      }
   }
}
