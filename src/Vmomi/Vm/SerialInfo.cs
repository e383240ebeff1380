// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Adds no members to TargetInfo; NewInstance requests exactly this type from DataObject.New and
   /// casts, throwing InvalidCastException if another type comes back.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SerialInfo : global::Vmomi.Vm.TargetInfo {
      public static new global::Vmomi.Vm.SerialInfo NewInstance() {
         return (global::Vmomi.Vm.SerialInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.SerialInfo));
      }
   }
   /// <summary>
   /// Typed ArrayObject wrapper; the (object) casts in Append, Insert and Remove select the base
   /// overloads, since calling with the typed argument would resolve back to these methods and
   /// recurse.
   /// </summary>
   [System.Serializable]
   public class SerialInfoArray : global::QuabeVia.ArrayObject {
      public SerialInfoArray() {
      }
      public SerialInfoArray(int capacity) : base(capacity) {
      }
      public SerialInfoArray(global::Vmomi.Vm.SerialInfo[] c) : base(c) {
      }
      /// <summary>
      /// Each implicit conversion from a SerialInfo[] allocates a fresh wrapper.
      /// </summary>
      public static implicit operator SerialInfoArray(global::Vmomi.Vm.SerialInfo[] rhs) {
         return new SerialInfoArray(rhs);
      }
      public new global::Vmomi.Vm.SerialInfo this[int index] {
         get { return (global::Vmomi.Vm.SerialInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.SerialInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.SerialInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.SerialInfo item) {
         Remove((object)item);
      }
   }
}
