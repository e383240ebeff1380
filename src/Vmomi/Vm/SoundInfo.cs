// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Carries nothing beyond TargetInfo; NewInstance hides the inherited factory so callers get a
   /// SoundInfo without casting themselves.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SoundInfo : global::Vmomi.Vm.TargetInfo {
      public static new global::Vmomi.Vm.SoundInfo NewInstance() {
         return (global::Vmomi.Vm.SoundInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.SoundInfo));
      }
   }
   /// <summary>
   /// Array wrapper whose constructors forward to ArrayObject; the implicit conversion builds a new
   /// wrapper from a SoundInfo[] each time it is applied.
   /// </summary>
   [System.Serializable]
   public class SoundInfoArray : global::QuabeVia.ArrayObject {
      public SoundInfoArray() {
      }
      public SoundInfoArray(int capacity) : base(capacity) {
      }
      public SoundInfoArray(global::Vmomi.Vm.SoundInfo[] c) : base(c) {
      }
      public static implicit operator SoundInfoArray(global::Vmomi.Vm.SoundInfo[] rhs) {
         return new SoundInfoArray(rhs);
      }
      public new global::Vmomi.Vm.SoundInfo this[int index] {
         get { return (global::Vmomi.Vm.SoundInfo)GetElement(index); }
      }
      /// <summary>
      /// Casting to object picks the base Append; passing the typed item would bind to this method
      /// again and never return. Insert and Remove do the same.
      /// </summary>
      public void Append(global::Vmomi.Vm.SoundInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.SoundInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.SoundInfo item) {
         Remove((object)item);
      }
   }
}
