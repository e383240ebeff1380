// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   public class VirtualVMIROM : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice {
      /// <summary>
      /// Mirrored server type. This class declares no member paths of its own, so any it exposes
      /// come from the VirtualDevice meta base.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualVMIROM);
      public VirtualVMIROM(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Builds a new root on each read from MirroredType and an empty pp; only GetMyType tells it
      /// apart from a plain VirtualDevice node.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVMIROM PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVMIROM(MirroredType, ""); }
      }
   }
   public class VirtualVMIROMArray : global::VmomiSupport.PropertyContainer {
      public VirtualVMIROMArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The element path is _Path plus QK(key.Key), with no _Resolver; key must be non-null
      /// because its Key is read directly.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVMIROM this[global::Vmomi.Vm.Device.VirtualVMIROM key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVMIROM(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
