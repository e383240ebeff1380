// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   public class ParaVirtualSCSIControllerOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIControllerOption {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.ParaVirtualSCSIControllerOption);
      public ParaVirtualSCSIControllerOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.ParaVirtualSCSIControllerOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.ParaVirtualSCSIControllerOption(MirroredType, ""); }
      }
   }
   public class ParaVirtualSCSIControllerOptionArray : global::VmomiSupport.PropertyContainer {
      public ParaVirtualSCSIControllerOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
