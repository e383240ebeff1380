// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   public class VirtualVMCIDevice : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice {
      /// <summary>
      /// Mirrored server type that GetMyType returns and the static root starts from.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualVMCIDevice);
      public VirtualVMCIDevice(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Builds a fresh root on each read, seeded with MirroredType and an empty pp.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVMCIDevice PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVMCIDevice(MirroredType, ""); }
      }
      /// <summary>
      /// Typed long?, so the id is treated as a nullable 64-bit integer.
      /// </summary>
      public global::QuabeVia.PropertyPath Id {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "id", typeof(long?)); }
      }
      /// <summary>
      /// A bool? path like the others; the segment allowUnrestrictedCommunication is appended after
      /// _Resolver.
      /// </summary>
      public global::QuabeVia.PropertyPath AllowUnrestrictedCommunication {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "allowUnrestrictedCommunication", typeof(bool?)); }
      }
   }
   public class VirtualVMCIDeviceArray : global::VmomiSupport.PropertyContainer {
      public VirtualVMCIDeviceArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Keys the element path by QK(key.Key) joined directly to _Path with no _Resolver, reusing
      /// this array's _Provider.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVMCIDevice this[global::Vmomi.Vm.Device.VirtualVMCIDevice key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVMCIDevice(this._Provider, this._Path + QK(key.Key)); }
      }
      /// <summary>
      /// Length carries no type argument.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
