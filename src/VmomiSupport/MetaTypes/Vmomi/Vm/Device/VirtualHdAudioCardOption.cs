// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   public class VirtualHdAudioCardOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundCardOption {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualHdAudioCardOption);
      public VirtualHdAudioCardOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualHdAudioCardOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualHdAudioCardOption(MirroredType, ""); }
      }
   }
   public class VirtualHdAudioCardOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualHdAudioCardOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
