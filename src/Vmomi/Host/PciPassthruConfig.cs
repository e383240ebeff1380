// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// It pairs a string id with a boolean flag, under the wire names "id" and "passthruEnabled".
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PciPassthruConfig : global::Vmomi.DynamicData {
      /// <summary>
      /// It hides the base NewInstance with a typed version that casts the object DataObject.New
      /// builds for this runtime type.
      /// </summary>
      public static new global::Vmomi.Host.PciPassthruConfig NewInstance() {
         return (global::Vmomi.Host.PciPassthruConfig)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PciPassthruConfig));
      }
      /// <summary>
      /// Id starts as "" and PassthruEnabled as false, so a fresh object reports false until the
      /// flag is set.
      /// </summary>
      protected string mId = "";
      protected bool mPassthruEnabled;
      [global::QuabeVia.FilteredAsAttribute("id")]
      public string Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("passthruEnabled")]
      public bool PassthruEnabled {
         get { return this.mPassthruEnabled; }
         set { this.mPassthruEnabled = value; }
      }
   }
   /// <summary>
   /// The read-only indexer casts elements to PciPassthruConfig. Append, Insert and Remove cast to
   /// object so they call the base overloads and not themselves.
   /// </summary>
   [System.Serializable]
   public class PciPassthruConfigArray : global::QuabeVia.ArrayObject {
      public PciPassthruConfigArray() {
      }
      public PciPassthruConfigArray(int capacity) : base(capacity) {
      }
      public PciPassthruConfigArray(global::Vmomi.Host.PciPassthruConfig[] c) : base(c) {
      }
      /// <summary>
      /// Each conversion from a plain array creates a new wrapper around it.
      /// </summary>
      public static implicit operator PciPassthruConfigArray(global::Vmomi.Host.PciPassthruConfig[] rhs) {
         return new PciPassthruConfigArray(rhs);
      }
      public new global::Vmomi.Host.PciPassthruConfig this[int index] {
         get { return (global::Vmomi.Host.PciPassthruConfig)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.PciPassthruConfig item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.PciPassthruConfig val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.PciPassthruConfig item) {
         Remove((object)item);
      }
   }
}
