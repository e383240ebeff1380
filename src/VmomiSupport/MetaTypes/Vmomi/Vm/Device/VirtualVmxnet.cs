// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   public class VirtualVmxnet : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCard {
      /// <summary>
      /// Mirrored server type. VirtualVmxnet2 and VirtualVmxnet3 derive from this meta class, but
      /// each declares its own field because this one is private.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualVmxnet);
      public VirtualVmxnet(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Builds a fresh root on each read from MirroredType and an empty pp; member paths come from
      /// the VirtualEthernetCard meta base.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVmxnet PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVmxnet(MirroredType, ""); }
      }
   }
   public class VirtualVmxnetArray : global::VmomiSupport.PropertyContainer {
      public VirtualVmxnetArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The element path is _Path followed directly by QK(key.Key), sharing this array's
      /// _Provider.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVmxnet this[global::Vmomi.Vm.Device.VirtualVmxnet key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVmxnet(this._Provider, this._Path + QK(key.Key)); }
      }
      /// <summary>
      /// Length has no CLR type argument.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
