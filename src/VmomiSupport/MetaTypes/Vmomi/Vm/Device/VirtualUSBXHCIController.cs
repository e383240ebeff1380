// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   public class VirtualUSBXHCIController : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualController {
      /// <summary>
      /// Mirrored server type, separate from VirtualUSBController's even though both derive from
      /// the VirtualController meta class.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualUSBXHCIController);
      public VirtualUSBXHCIController(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Builds a new root on each read, from MirroredType and an empty pp.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBXHCIController PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBXHCIController(MirroredType, ""); }
      }
      /// <summary>
      /// Uses the same segment, autoConnectDevices, and the same bool? type as
      /// VirtualUSBController, so paths built from either class end alike.
      /// </summary>
      public global::QuabeVia.PropertyPath AutoConnectDevices {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "autoConnectDevices", typeof(bool?)); }
      }
   }
   public class VirtualUSBXHCIControllerArray : global::VmomiSupport.PropertyContainer {
      public VirtualUSBXHCIControllerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The element path is _Path plus QK(key.Key), with no _Resolver; elements whose key.Key
      /// values match resolve to the same path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBXHCIController this[global::Vmomi.Vm.Device.VirtualUSBXHCIController key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBXHCIController(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
