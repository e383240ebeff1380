// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   public class VirtualEnsoniq1371Option : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundCardOption {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualEnsoniq1371Option);
      public VirtualEnsoniq1371Option(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEnsoniq1371Option PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEnsoniq1371Option(MirroredType, ""); }
      }
   }
   public class VirtualEnsoniq1371OptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualEnsoniq1371OptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
