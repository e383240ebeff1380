// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Wrapper for the server's VirtualLsiLogicSASController type. Like the other SCSI wrappers it
   /// adds no members, so its paths come from VirtualSCSIController and GetMyType reports the
   /// SAS-specific type.
   /// </summary>
   public class VirtualLsiLogicSASController : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIController {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualLsiLogicSASController);
      public VirtualLsiLogicSASController(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Every read creates a new root wrapper with an empty path.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualLsiLogicSASController PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualLsiLogicSASController(MirroredType, ""); }
      }
   }
   public class VirtualLsiLogicSASControllerArray : global::VmomiSupport.PropertyContainer {
      public VirtualLsiLogicSASControllerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Addresses one element by the passed object's Key. Only key.Key is read, so the rest of
      /// that object does not affect the path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualLsiLogicSASController this[global::Vmomi.Vm.Device.VirtualLsiLogicSASController key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualLsiLogicSASController(this._Provider, this._Path + QK(key.Key)); }
      }
      /// <summary>
      /// Yields the length path: this path, then _Resolver, then the literal "length".
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
