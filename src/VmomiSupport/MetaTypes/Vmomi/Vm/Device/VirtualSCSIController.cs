// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Controller node whose two leaf paths carry the value type with the name, unlike Length, which
   /// carries none.
   /// </summary>
   public class VirtualSCSIController : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualController {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSCSIController);
      public VirtualSCSIController(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIController PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIController(MirroredType, ""); }
      }
      /// <summary>
      /// Typed as bool?, so a read may find no value. With path P and resolver R, the path is P + R
      /// + "hotAddRemove".
      /// </summary>
      public global::QuabeVia.PropertyPath HotAddRemove {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hotAddRemove", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath SharedBus {
         // The value type is VirtualSCSIController.Sharing from the data model, the single-value
         // form of the type that the option node exposes as an array.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sharedBus", typeof(global::Vmomi.Vm.Device.VirtualSCSIController.Sharing)); }
      }
   }
   public class VirtualSCSIControllerArray : global::VmomiSupport.PropertyContainer {
      public VirtualSCSIControllerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Picks one controller by its Key. QK(key.Key) is appended straight to _Path with no
      /// _Resolver between them, and a null key throws NullReferenceException when key.Key is read.
      /// The child gets this node's _Provider in the same slot that PropertyPath fills with
      /// MirroredType.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIController this[global::Vmomi.Vm.Device.VirtualSCSIController key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIController(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
