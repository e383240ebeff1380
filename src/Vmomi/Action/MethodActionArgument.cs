// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Action {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class MethodActionArgument : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base factory: builds the object through DataObject.New and casts it to this
      /// type.
      /// </summary>
      public static new global::Vmomi.Action.MethodActionArgument NewInstance() {
         return (global::Vmomi.Action.MethodActionArgument)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Action.MethodActionArgument));
      }
      /// <summary>
      /// Typed as object, so any value fits. It starts null and the property is marked Optional.
      /// </summary>
      protected object mValue;
      [global::QuabeVia.FilteredAsAttribute("value")]
      [global::QuabeVia.OptionalAttribute()]
      public object Value {
         get { return this.mValue; }
         set { this.mValue = value; }
      }
   }
   /// <summary>
   /// Typed wrapper over ArrayObject. The indexer casts each stored element back to
   /// MethodActionArgument, and the implicit operator lets a plain array be used where this wrapper
   /// is expected.
   /// </summary>
   [System.Serializable]
   public class MethodActionArgumentArray : global::QuabeVia.ArrayObject {
      public MethodActionArgumentArray() {
      }
      public MethodActionArgumentArray(int capacity) : base(capacity) {
      }
      public MethodActionArgumentArray(global::Vmomi.Action.MethodActionArgument[] c) : base(c) {
      }
      public static implicit operator MethodActionArgumentArray(global::Vmomi.Action.MethodActionArgument[] rhs) {
         return new MethodActionArgumentArray(rhs);
      }
      public new global::Vmomi.Action.MethodActionArgument this[int index] {
         get { return (global::Vmomi.Action.MethodActionArgument)GetElement(index); }
      }
      public void Append(global::Vmomi.Action.MethodActionArgument item) {
         // The cast to object selects the base overload; without it, this call would resolve to
         // this method again and recurse.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Action.MethodActionArgument val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Action.MethodActionArgument item) {
         Remove((object)item);
      }
   }
}
