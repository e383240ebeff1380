// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CdromInfo : global::Vmomi.Vm.TargetInfo {
      /// <summary>
      /// Creates via DataObject.New for this type and casts; CdromInfo adds no members beyond
      /// TargetInfo.
      /// </summary>
      public static new global::Vmomi.Vm.CdromInfo NewInstance() {
         return (global::Vmomi.Vm.CdromInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.CdromInfo));
      }
   }
   [System.Serializable]
   public class CdromInfoArray : global::QuabeVia.ArrayObject {
      public CdromInfoArray() {
      }
      public CdromInfoArray(int capacity) : base(capacity) {
      }
      public CdromInfoArray(global::Vmomi.Vm.CdromInfo[] c) : base(c) {
      }
      public static implicit operator CdromInfoArray(global::Vmomi.Vm.CdromInfo[] rhs) {
         return new CdromInfoArray(rhs);
      }
      /// <summary>
      /// Hides the base indexer; each read casts, so a non-CdromInfo element throws
      /// InvalidCastException and a null element comes back as null.
      /// </summary>
      public new global::Vmomi.Vm.CdromInfo this[int index] {
         get { return (global::Vmomi.Vm.CdromInfo)GetElement(index); }
      }
      /// <summary>
      /// The (object) casts send Append, Insert and Remove to the base class overloads; without
      /// them overload resolution would pick these typed methods again and recurse without end.
      /// </summary>
      public void Append(global::Vmomi.Vm.CdromInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.CdromInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.CdromInfo item) {
         Remove((object)item);
      }
   }
}
