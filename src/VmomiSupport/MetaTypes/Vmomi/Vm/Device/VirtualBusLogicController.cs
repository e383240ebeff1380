// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Another SCSI controller mirror on the VirtualSCSIController base, again with no members of
   /// its own.
   /// </summary>
   public class VirtualBusLogicController : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIController {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualBusLogicController);
      public VirtualBusLogicController(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Reports VirtualBusLogicController, so the base mirror's members run against this narrower
      /// type.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Entry point with an empty path and this class's mirrored type.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualBusLogicController PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualBusLogicController(MirroredType, ""); }
      }
   }
   public class VirtualBusLogicControllerArray : global::VmomiSupport.PropertyContainer {
      public VirtualBusLogicControllerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The argument is a Vmomi controller object, not a number, and only its Key feeds QK. Two
      /// objects with equal Key therefore give the same path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualBusLogicController this[global::Vmomi.Vm.Device.VirtualBusLogicController key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualBusLogicController(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Length stays reachable next to the indexer and is built with _Resolver, unlike the
         // keyed element path.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
