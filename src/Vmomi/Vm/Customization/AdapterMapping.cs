// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   /// <summary>
   /// Holds the IP settings for one adapter entry; Specification keeps a list of these in
   /// NicSettingMap. Adapter is the only member and is marked Optional.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AdapterMapping : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Customization.AdapterMapping NewInstance() {
         return (global::Vmomi.Vm.Customization.AdapterMapping)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.AdapterMapping));
      }
      protected global::Vmomi.Vm.Customization.IPSettings mAdapter;
      [global::QuabeVia.FilteredAsAttribute("adapter")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Customization.IPSettings Adapter {
         get { return this.mAdapter; }
         set { this.mAdapter = value; }
      }
   }
   /// <summary>
   /// Typed wrapper over ArrayObject: elements are widened to object on the way in and cast back to
   /// AdapterMapping on the way out.
   /// </summary>
   [System.Serializable]
   public class AdapterMappingArray : global::QuabeVia.ArrayObject {
      public AdapterMappingArray() {
      }
      public AdapterMappingArray(int capacity) : base(capacity) {
      }
      public AdapterMappingArray(global::Vmomi.Vm.Customization.AdapterMapping[] c) : base(c) {
      }
      /// <summary>
      /// Lets an AdapterMapping[] be assigned directly wherever an AdapterMappingArray is expected,
      /// such as Specification.NicSettingMap.
      /// </summary>
      public static implicit operator AdapterMappingArray(global::Vmomi.Vm.Customization.AdapterMapping[] rhs) {
         return new AdapterMappingArray(rhs);
      }
      /// <summary>
      /// Get-only. "new" hides the base indexer, and the cast throws InvalidCastException if the
      /// stored element is not an AdapterMapping.
      /// </summary>
      public new global::Vmomi.Vm.Customization.AdapterMapping this[int index] {
         get { return (global::Vmomi.Vm.Customization.AdapterMapping)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.Customization.AdapterMapping item) {
         // The (object) cast makes this call the base Append. Without it, overload resolution
         // would pick this method again and recurse until the stack overflows.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.Customization.AdapterMapping val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.Customization.AdapterMapping item) {
         Remove((object)item);
      }
   }
}
