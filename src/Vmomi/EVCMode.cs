// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class EVCMode : global::Vmomi.ElementDescription {
      /// <summary>
      /// Follows the same factory pattern: the object is built for this Type and cast to EVCMode,
      /// and `new` hides the base factory.
      /// </summary>
      public static new global::Vmomi.EVCMode NewInstance() {
         return (global::Vmomi.EVCMode)global::QuabeVia.DataObject.New(typeof(global::Vmomi.EVCMode));
      }
      /// <summary>
      /// Vendor starts as "" and VendorTier as 0, so an unset instance reads empty values, never a
      /// null string.
      /// </summary>
      protected string mVendor = "";
      protected int mVendorTier;
      [global::QuabeVia.FilteredAsAttribute("vendor")]
      public string Vendor {
         get { return this.mVendor; }
         set { this.mVendor = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vendorTier")]
      public int VendorTier {
         get { return this.mVendorTier; }
         set { this.mVendorTier = value; }
      }
   }
   [System.Serializable]
   public class EVCModeArray : global::QuabeVia.ArrayObject {
      public EVCModeArray() {
      }
      public EVCModeArray(int capacity) : base(capacity) {
      }
      public EVCModeArray(global::Vmomi.EVCMode[] c) : base(c) {
      }
      public static implicit operator EVCModeArray(global::Vmomi.EVCMode[] rhs) {
         return new EVCModeArray(rhs);
      }
      /// <summary>
      /// The getter casts whatever GetElement holds, so an element that is not an EVCMode throws
      /// InvalidCastException when read; this indexer is read-only and hides the base one.
      /// </summary>
      public new global::Vmomi.EVCMode this[int index] {
         get { return (global::Vmomi.EVCMode)GetElement(index); }
      }
      public void Append(global::Vmomi.EVCMode item) {
         // Casting to object routes the call to the base overload, as in Insert and Remove below;
         // without the cast it would resolve back to this method.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.EVCMode val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.EVCMode item) {
         Remove((object)item);
      }
   }
}
