// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Wrapper for the server's VirtualLsiLogicController type. It inherits its members from the
   /// SCSI controller wrapper and overrides only the reported type.
   /// </summary>
   public class VirtualLsiLogicController : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIController {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualLsiLogicController);
      public VirtualLsiLogicController(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Fresh instance on every read, rooted at an empty path with this mirrored type.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualLsiLogicController PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualLsiLogicController(MirroredType, ""); }
      }
   }
   public class VirtualLsiLogicControllerArray : global::VmomiSupport.PropertyContainer {
      public VirtualLsiLogicControllerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns a full controller wrapper whose path is this path plus QK(key.Key). Members of the
      /// result then extend that element path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualLsiLogicController this[global::Vmomi.Vm.Device.VirtualLsiLogicController key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualLsiLogicController(this._Provider, this._Path + QK(key.Key)); }
      }
      /// <summary>
      /// The count uses _Resolver and "length", while element access uses QK without _Resolver.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
