// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Data object carrying a key plus optional arguments and text. Only mKey starts non-null, as an
   /// empty string. Arg and Message start null and carry the optional attribute.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class LocalizableMessage : global::Vmomi.DynamicData {
      public static new global::Vmomi.LocalizableMessage NewInstance() {
         // Hides the base NewInstance with static new and casts whatever DataObject.New builds for
         // this type, so callers get a LocalizableMessage-typed reference; a result of another
         // type would throw InvalidCastException here.
         return (global::Vmomi.LocalizableMessage)global::QuabeVia.DataObject.New(typeof(global::Vmomi.LocalizableMessage));
      }
      protected string mKey = "";
      protected global::Vmomi.KeyAnyValueArray mArg;
      protected string mMessage;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("arg")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.KeyAnyValueArray Arg {
         get { return this.mArg; }
         set { this.mArg = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("message")]
      [global::QuabeVia.OptionalAttribute()]
      public string Message {
         get { return this.mMessage; }
         set { this.mMessage = value; }
      }
   }
   /// <summary>
   /// Typed view over ArrayObject: the indexer casts each stored element to LocalizableMessage on
   /// read, and it is get-only, so elements change only through Append, Insert and Remove.
   /// </summary>
   [System.Serializable]
   public class LocalizableMessageArray : global::QuabeVia.ArrayObject {
      public LocalizableMessageArray() {
      }
      public LocalizableMessageArray(int capacity) : base(capacity) {
      }
      public LocalizableMessageArray(global::Vmomi.LocalizableMessage[] c) : base(c) {
      }
      /// <summary>
      /// Lets a plain LocalizableMessage[] be used wherever this array type is expected, by
      /// wrapping it through the array constructor.
      /// </summary>
      public static implicit operator LocalizableMessageArray(global::Vmomi.LocalizableMessage[] rhs) {
         return new LocalizableMessageArray(rhs);
      }
      public new global::Vmomi.LocalizableMessage this[int index] {
         get { return (global::Vmomi.LocalizableMessage)GetElement(index); }
      }
      public void Append(global::Vmomi.LocalizableMessage item) {
         // The cast to object is what sends the call to the base overload; an uncast Append(item)
         // would resolve to this same typed method and recurse until the stack overflows, and
         // Insert and Remove depend on the same cast.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.LocalizableMessage val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.LocalizableMessage item) {
         Remove((object)item);
      }
   }
}
