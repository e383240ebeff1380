// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Derives from Description rather than directly from DynamicData, so it carries Description's
   /// members plus a Key.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ElementDescription : global::Vmomi.Description {
      /// <summary>
      /// The factory is declared new because a base type already has a NewInstance. DataObject.New
      /// builds the object and the cast types it.
      /// </summary>
      public static new global::Vmomi.ElementDescription NewInstance() {
         return (global::Vmomi.ElementDescription)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ElementDescription));
      }
      /// <summary>
      /// Key is not marked optional and is given an initializer, so a fresh ElementDescription has
      /// a non-null Key.
      /// </summary>
      protected string mKey = "";
      [global::QuabeVia.FilteredAsAttribute("key")]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
   }
   [System.Serializable]
   public class ElementDescriptionArray : global::QuabeVia.ArrayObject {
      public ElementDescriptionArray() {
      }
      public ElementDescriptionArray(int capacity) : base(capacity) {
      }
      public ElementDescriptionArray(global::Vmomi.ElementDescription[] c) : base(c) {
      }
      public static implicit operator ElementDescriptionArray(global::Vmomi.ElementDescription[] rhs) {
         return new ElementDescriptionArray(rhs);
      }
      /// <summary>
      /// The typed indexer casts each stored element back to ElementDescription and is read-only
      /// through this wrapper.
      /// </summary>
      public new global::Vmomi.ElementDescription this[int index] {
         get { return (global::Vmomi.ElementDescription)GetElement(index); }
      }
      public void Append(global::Vmomi.ElementDescription item) {
         // The object cast routes the call to ArrayObject; leaving it out would make the method
         // call itself endlessly.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.ElementDescription val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.ElementDescription item) {
         Remove((object)item);
      }
   }
}
