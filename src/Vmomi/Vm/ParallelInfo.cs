// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Adds no members to TargetInfo, so its data is only the inherited members and its type alone
   /// marks it as a ParallelInfo. NewInstance passes typeof(ParallelInfo) to DataObject.New and
   /// casts the result. ParallelInfoArray keeps a typed list of these objects over ArrayObject.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ParallelInfo : global::Vmomi.Vm.TargetInfo {
      public static new global::Vmomi.Vm.ParallelInfo NewInstance() {
         return (global::Vmomi.Vm.ParallelInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.ParallelInfo));
      }
   }
   [System.Serializable]
   public class ParallelInfoArray : global::QuabeVia.ArrayObject {
      public ParallelInfoArray() {
      }
      public ParallelInfoArray(int capacity) : base(capacity) {
      }
      public ParallelInfoArray(global::Vmomi.Vm.ParallelInfo[] c) : base(c) {
      }
      public static implicit operator ParallelInfoArray(global::Vmomi.Vm.ParallelInfo[] rhs) {
         return new ParallelInfoArray(rhs);
      }
      /// <summary>
      /// A typed, read-only getter over GetElement. An index outside the list fails in the base
      /// class, not here.
      /// </summary>
      public new global::Vmomi.Vm.ParallelInfo this[int index] {
         get { return (global::Vmomi.Vm.ParallelInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.ParallelInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.ParallelInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.ParallelInfo item) {
         Remove((object)item);
      }
   }
}
