// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   public class VirtualSCSIPassthroughOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSCSIPassthroughOption);
      public VirtualSCSIPassthroughOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIPassthroughOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIPassthroughOption(MirroredType, ""); }
      }
   }
   public class VirtualSCSIPassthroughOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualSCSIPassthroughOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
