// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualController : global::Vmomi.Vm.Device.VirtualDevice {
      public static new global::Vmomi.Vm.Device.VirtualController NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualController)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualController));
      }
      /// <summary>
      /// Zero until set, as with any int field, and not nullable, so an unset bus number cannot be
      /// told apart from bus 0.
      /// </summary>
      protected int mBusNumber;
      [global::QuabeVia.FilteredAsAttribute("busNumber")]
      public int BusNumber {
         get { return this.mBusNumber; }
         set { this.mBusNumber = value; }
      }
   }
   [System.Serializable]
   public class VirtualControllerArray : global::QuabeVia.ArrayObject {
      public VirtualControllerArray() {
      }
      public VirtualControllerArray(int capacity) : base(capacity) {
      }
      public VirtualControllerArray(global::Vmomi.Vm.Device.VirtualController[] c) : base(c) {
      }
      public static implicit operator VirtualControllerArray(global::Vmomi.Vm.Device.VirtualController[] rhs) {
         return new VirtualControllerArray(rhs);
      }
      public new global::Vmomi.Vm.Device.VirtualController this[int index] {
         get { return (global::Vmomi.Vm.Device.VirtualController)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.Device.VirtualController item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.Device.VirtualController val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.Device.VirtualController item) {
         Remove((object)item);
      }
   }
}
