// Generated in the pattern of the 008_Eam and 011_Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Message : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Message NewInstance() {
         return (global::Vmomi.Vm.Message)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Message));
      }
   }
   [System.Serializable]
   public class MessageArray : global::QuabeVia.ArrayObject {
      public MessageArray() {
      }
      public MessageArray(int capacity) : base(capacity) {
      }
      public MessageArray(global::Vmomi.Vm.Message[] c) : base(c) {
      }
      public static implicit operator MessageArray(global::Vmomi.Vm.Message[] rhs) {
         return new MessageArray(rhs);
      }
      public new global::Vmomi.Vm.Message this[int index] {
         get { return (global::Vmomi.Vm.Message)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.Message item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.Message val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.Message item) {
         Remove((object)item);
      }
   }
}
