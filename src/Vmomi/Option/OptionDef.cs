// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Option {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class OptionDef : global::Vmomi.ElementDescription {
      /// <summary>
      /// Casts what DataObject.New returns for OptionDef. A null result passes the cast as null,
      /// and an object of any other class throws InvalidCastException.
      /// </summary>
      public static new global::Vmomi.Option.OptionDef NewInstance() {
         return (global::Vmomi.Option.OptionDef)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Option.OptionDef));
      }
      protected global::Vmomi.Option.OptionType mOptionType;
      [global::QuabeVia.FilteredAsAttribute("optionType")]
      public global::Vmomi.Option.OptionType OptionType {
         get { return this.mOptionType; }
         set { this.mOptionType = value; }
      }
   }
   [System.Serializable]
   public class OptionDefArray : global::QuabeVia.ArrayObject {
      public OptionDefArray() {
      }
      public OptionDefArray(int capacity) : base(capacity) {
      }
      public OptionDefArray(global::Vmomi.Option.OptionDef[] c) : base(c) {
      }
      /// <summary>
      /// Lets a plain OptionDef[] be used wherever an OptionDefArray is expected, such as the
      /// return of GetSupportedOption. The conversion goes through the array constructor above.
      /// </summary>
      public static implicit operator OptionDefArray(global::Vmomi.Option.OptionDef[] rhs) {
         return new OptionDefArray(rhs);
      }
      /// <summary>
      /// The typed indexer has only a getter and hides the base one with new. It casts GetElement's
      /// result, so a stored element of another class throws InvalidCastException when it is read.
      /// </summary>
      public new global::Vmomi.Option.OptionDef this[int index] {
         get { return (global::Vmomi.Option.OptionDef)GetElement(index); }
      }
      public void Append(global::Vmomi.Option.OptionDef item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Option.OptionDef val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Option.OptionDef item) {
         Remove((object)item);
      }
   }
}
