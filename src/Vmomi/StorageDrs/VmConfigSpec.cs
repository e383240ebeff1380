// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.StorageDrs {
   /// <summary>
   /// Wraps one VmConfigInfo as an ArrayUpdateSpec, in the same shape as OptionSpec wraps an
   /// OptionValue.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmConfigSpec : global::Vmomi.Option.ArrayUpdateSpec {
      public static new global::Vmomi.StorageDrs.VmConfigSpec NewInstance() {
         return (global::Vmomi.StorageDrs.VmConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.VmConfigSpec));
      }
      /// <summary>
      /// Optional and null until set, so a spec may carry no settings payload.
      /// </summary>
      protected global::Vmomi.StorageDrs.VmConfigInfo mInfo;
      [global::QuabeVia.FilteredAsAttribute("info")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.StorageDrs.VmConfigInfo Info {
         get { return this.mInfo; }
         set { this.mInfo = value; }
      }
   }
   /// <summary>
   /// Array wrapper for VmConfigSpec. The indexer has no setter, so elements are replaced through
   /// Insert and Remove or the base members.
   /// </summary>
   [System.Serializable]
   public class VmConfigSpecArray : global::QuabeVia.ArrayObject {
      public VmConfigSpecArray() {
      }
      public VmConfigSpecArray(int capacity) : base(capacity) {
      }
      public VmConfigSpecArray(global::Vmomi.StorageDrs.VmConfigSpec[] c) : base(c) {
      }
      /// <summary>
      /// The implicit conversion lets a VmConfigSpec[] be used where this type is expected, through
      /// the constructor above.
      /// </summary>
      public static implicit operator VmConfigSpecArray(global::Vmomi.StorageDrs.VmConfigSpec[] rhs) {
         return new VmConfigSpecArray(rhs);
      }
      public new global::Vmomi.StorageDrs.VmConfigSpec this[int index] {
         get { return (global::Vmomi.StorageDrs.VmConfigSpec)GetElement(index); }
      }
      /// <summary>
      /// The object casts pick the base overloads. Without them, these methods would call
      /// themselves.
      /// </summary>
      public void Append(global::Vmomi.StorageDrs.VmConfigSpec item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.StorageDrs.VmConfigSpec val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.StorageDrs.VmConfigSpec item) {
         Remove((object)item);
      }
   }
}
