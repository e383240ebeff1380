// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StorageArrayTypePolicyOption : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.StorageArrayTypePolicyOption NewInstance() {
         return (global::Vmomi.Host.StorageArrayTypePolicyOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.StorageArrayTypePolicyOption));
      }
      protected global::Vmomi.ElementDescription mPolicy;
      [global::QuabeVia.FilteredAsAttribute("policy")]
      public global::Vmomi.ElementDescription Policy {
         get { return this.mPolicy; }
         set { this.mPolicy = value; }
      }
   }
   [System.Serializable]
   public class StorageArrayTypePolicyOptionArray : global::QuabeVia.ArrayObject {
      public StorageArrayTypePolicyOptionArray() {
      }
      public StorageArrayTypePolicyOptionArray(int capacity) : base(capacity) {
      }
      public StorageArrayTypePolicyOptionArray(global::Vmomi.Host.StorageArrayTypePolicyOption[] c) : base(c) {
      }
      /// <summary>
      /// Lets a plain array be assigned where the wrapper is expected, wrapping it through the
      /// array constructor.
      /// </summary>
      public static implicit operator StorageArrayTypePolicyOptionArray(global::Vmomi.Host.StorageArrayTypePolicyOption[] rhs) {
         return new StorageArrayTypePolicyOptionArray(rhs);
      }
      public new global::Vmomi.Host.StorageArrayTypePolicyOption this[int index] {
         // Casts each stored object back to StorageArrayTypePolicyOption; null slots give null and
         // other types throw InvalidCastException.
         get { return (global::Vmomi.Host.StorageArrayTypePolicyOption)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.StorageArrayTypePolicyOption item) {
         // The cast to object sends the call to the base Append(object) rather than back into this
         // overload; Insert and Remove do the same.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.StorageArrayTypePolicyOption val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.StorageArrayTypePolicyOption item) {
         Remove((object)item);
      }
   }
}
