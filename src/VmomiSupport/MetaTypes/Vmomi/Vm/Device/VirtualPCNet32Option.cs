// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   public class VirtualPCNet32Option : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCardOption {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualPCNet32Option);
      public VirtualPCNet32Option(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCNet32Option PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCNet32Option(MirroredType, ""); }
      }
   }
   public class VirtualPCNet32OptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualPCNet32OptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
