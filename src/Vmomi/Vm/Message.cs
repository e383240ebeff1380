// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Carries a message as an identifier, an optional argument list and optional text, with
   /// MessageArray as its typed list over ArrayObject. Objects come from NewInstance through
   /// DataObject.New and are filled through plain properties that do no checks.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Message : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Message NewInstance() {
         return (global::Vmomi.Vm.Message)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Message));
      }
      /// <summary>
      /// Id is the only required member, so it starts as an empty string and never reads null on a
      /// fresh object. Argument and Text start null.
      /// </summary>
      protected string mId = "";
      protected global::QuabeVia.StringArray mArgument;
      protected string mText;
      [global::QuabeVia.FilteredAsAttribute("id")]
      public string Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("argument")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray Argument {
         get { return this.mArgument; }
         set { this.mArgument = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("text")]
      [global::QuabeVia.OptionalAttribute()]
      public string Text {
         get { return this.mText; }
         set { this.mText = value; }
      }
   }
   [System.Serializable]
   public class MessageArray : global::QuabeVia.ArrayObject {
      public MessageArray() {
      }
      public MessageArray(int capacity) : base(capacity) {
      }
      public MessageArray(global::Vmomi.Vm.Message[] c) : base(c) {
      }
      public static implicit operator MessageArray(global::Vmomi.Vm.Message[] rhs) {
         return new MessageArray(rhs);
      }
      /// <summary>
      /// The getter casts each element, so an element of another type stored through the base
      /// object methods makes it throw InvalidCastException.
      /// </summary>
      public new global::Vmomi.Vm.Message this[int index] {
         get { return (global::Vmomi.Vm.Message)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.Message item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.Message val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.Message item) {
         Remove((object)item);
      }
   }
}
