// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   public class VirtualE1000Option : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCardOption {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualE1000Option);
      public VirtualE1000Option(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualE1000Option PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualE1000Option(MirroredType, ""); }
      }
   }
   public class VirtualE1000OptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualE1000OptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
