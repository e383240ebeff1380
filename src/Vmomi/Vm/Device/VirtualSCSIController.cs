// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   /// <summary>
   /// SCSI controller data object built on VirtualController; it adds a nullable HotAddRemove flag
   /// and a SharedBus mode, and NewInstance is the way to create one.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualSCSIController : global::Vmomi.Vm.Device.VirtualController {
      /// <summary>
      /// Declared with new, so it hides the base factory and returns this exact type. The object
      /// from DataObject.New is cast to VirtualSCSIController, so any other type coming back would
      /// throw InvalidCastException here.
      /// </summary>
      public static new global::Vmomi.Vm.Device.VirtualSCSIController NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualSCSIController)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSCSIController));
      }
      protected bool? mHotAddRemove;
      /// <summary>
      /// The enum field is not nullable and its property has no OptionalAttribute, so an instance
      /// that was never assigned reads noSharing, the enum's zero value.
      /// </summary>
      protected global::Vmomi.Vm.Device.VirtualSCSIController.Sharing mSharedBus;
      [global::QuabeVia.FilteredAsAttribute("hotAddRemove")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? HotAddRemove {
         get { return this.mHotAddRemove; }
         set { this.mHotAddRemove = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("sharedBus")]
      public global::Vmomi.Vm.Device.VirtualSCSIController.Sharing SharedBus {
         get { return this.mSharedBus; }
         set { this.mSharedBus = value; }
      }
      public enum Sharing {
         noSharing,
         virtualSharing,
         physicalSharing,
      }
      /// <summary>
      /// Typed wrapper over ArrayObject for Sharing values; the implicit operator lets a Sharing[]
      /// be assigned where a SharingArray is expected.
      /// </summary>
      [System.Serializable]
      public class SharingArray : global::QuabeVia.ArrayObject {
         public SharingArray() {
         }
         public SharingArray(int capacity) : base(capacity) {
         }
         public SharingArray(global::Vmomi.Vm.Device.VirtualSCSIController.Sharing[] c) : base(c) {
         }
         public static implicit operator SharingArray(global::Vmomi.Vm.Device.VirtualSCSIController.Sharing[] rhs) {
            return new SharingArray(rhs);
         }
         /// <summary>
         /// Read-only: it hides the base indexer and unboxes what GetElement returns, so an element
         /// that is not a Sharing throws InvalidCastException.
         /// </summary>
         public new global::Vmomi.Vm.Device.VirtualSCSIController.Sharing this[int index] {
            get { return (global::Vmomi.Vm.Device.VirtualSCSIController.Sharing)GetElement(index); }
         }
         public void Append(global::Vmomi.Vm.Device.VirtualSCSIController.Sharing item) {
            // The cast to object sends the call to the ArrayObject overload; without it, overload
            // resolution would choose this method again and recurse until the stack overflows.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Vm.Device.VirtualSCSIController.Sharing val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Vm.Device.VirtualSCSIController.Sharing item) {
            Remove((object)item);
         }
      }
   }
}
