// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.StorageDrs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class OptionSpec : global::Vmomi.Option.ArrayUpdateSpec {
      /// <summary>
      /// Hides the base NewInstance with new. Static members are not virtual, so the typed result
      /// comes only when the call names OptionSpec. The cast throws InvalidCastException if
      /// DataObject.New hands back an object of another type.
      /// </summary>
      public static new global::Vmomi.StorageDrs.OptionSpec NewInstance() {
         return (global::Vmomi.StorageDrs.OptionSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.OptionSpec));
      }
      /// <summary>
      /// Holds the one OptionValue this spec carries on top of its ArrayUpdateSpec base. It is null
      /// until set.
      /// </summary>
      protected global::Vmomi.Option.OptionValue mOption;
      [global::QuabeVia.FilteredAsAttribute("option")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.OptionValue Option {
         get { return this.mOption; }
         set { this.mOption = value; }
      }
   }
   /// <summary>
   /// Typed wrapper over ArrayObject for OptionSpec elements. Its typed members only cast to and
   /// from object and leave the storage to the base.
   /// </summary>
   [System.Serializable]
   public class OptionSpecArray : global::QuabeVia.ArrayObject {
      public OptionSpecArray() {
      }
      public OptionSpecArray(int capacity) : base(capacity) {
      }
      public OptionSpecArray(global::Vmomi.StorageDrs.OptionSpec[] c) : base(c) {
      }
      public static implicit operator OptionSpecArray(global::Vmomi.StorageDrs.OptionSpec[] rhs) {
         return new OptionSpecArray(rhs);
      }
      /// <summary>
      /// Hides the base indexer with a read-only typed getter. The cast throws InvalidCastException
      /// if an element of another type was stored through the base's object members.
      /// </summary>
      public new global::Vmomi.StorageDrs.OptionSpec this[int index] {
         get { return (global::Vmomi.StorageDrs.OptionSpec)GetElement(index); }
      }
      /// <summary>
      /// The cast to object binds the call to the base overload. Without it, the compiler would
      /// pick this typed method again, and it would call itself with no end.
      /// </summary>
      public void Append(global::Vmomi.StorageDrs.OptionSpec item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.StorageDrs.OptionSpec val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.StorageDrs.OptionSpec item) {
         Remove((object)item);
      }
   }
}
