// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   public class VirtualVmxnet2 : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVmxnet {
      /// <summary>
      /// Its own mirrored type is needed because the VirtualVmxnet field of this name is private
      /// and cannot be reached here.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualVmxnet2);
      public VirtualVmxnet2(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Overrides VirtualVmxnet's override, so a VirtualVmxnet2 node reports the VirtualVmxnet2
      /// server type even when held as a VirtualVmxnet.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Hides the static VirtualVmxnet.PropertyPath: VirtualVmxnet2.PropertyPath yields a
      /// VirtualVmxnet2 root, while VirtualVmxnet.PropertyPath still yields the base root.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVmxnet2 PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVmxnet2(MirroredType, ""); }
      }
   }
   public class VirtualVmxnet2Array : global::VmomiSupport.PropertyContainer {
      public VirtualVmxnet2Array(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Builds the element path from QK(key.Key) appended to _Path, with no _Resolver.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVmxnet2 this[global::Vmomi.Vm.Device.VirtualVmxnet2 key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVmxnet2(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
