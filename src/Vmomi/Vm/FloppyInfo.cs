// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Adds only a typed factory to TargetInfo, so a FloppyInfo carries just the members it
   /// inherits.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FloppyInfo : global::Vmomi.Vm.TargetInfo {
      public static new global::Vmomi.Vm.FloppyInfo NewInstance() {
         return (global::Vmomi.Vm.FloppyInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.FloppyInfo));
      }
   }
   /// <summary>
   /// Typed wrapper over ArrayObject for FloppyInfo. It has a read-only typed indexer, and its
   /// Append, Insert and Remove cast to object so that the base overloads run.
   /// </summary>
   [System.Serializable]
   public class FloppyInfoArray : global::QuabeVia.ArrayObject {
      public FloppyInfoArray() {
      }
      public FloppyInfoArray(int capacity) : base(capacity) {
      }
      public FloppyInfoArray(global::Vmomi.Vm.FloppyInfo[] c) : base(c) {
      }
      /// <summary>
      /// Lets a FloppyInfo[] be passed wherever a FloppyInfoArray is expected, through the
      /// constructor that takes an array.
      /// </summary>
      public static implicit operator FloppyInfoArray(global::Vmomi.Vm.FloppyInfo[] rhs) {
         return new FloppyInfoArray(rhs);
      }
      public new global::Vmomi.Vm.FloppyInfo this[int index] {
         get { return (global::Vmomi.Vm.FloppyInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.FloppyInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.FloppyInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.FloppyInfo item) {
         Remove((object)item);
      }
   }
}
