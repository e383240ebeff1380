// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Wrapper for the server's VirtualPCIControllerOption type. Besides the members inherited from
   /// VirtualControllerOption, it exposes two int-option members that each return an IntOption
   /// wrapper on an extended path.
   /// </summary>
   public class VirtualPCIControllerOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualControllerOption {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualPCIControllerOption);
      public VirtualPCIControllerOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCIControllerOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCIControllerOption(MirroredType, ""); }
      }
      /// <summary>
      /// Returns an IntOption wrapper rather than a leaf path. The path is this path, then
      /// _Resolver, then "numPCIPassthroughDevices", so IntOption's own members extend from there.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption NumPCIPassthroughDevices {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption(this._Provider, this._Path + this._Resolver + "numPCIPassthroughDevices"); }
      }
      /// <summary>
      /// Built the same way as NumPCIPassthroughDevices, but with the "numSCSIControllers" segment.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption NumSCSIControllers {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption(this._Provider, this._Path + this._Resolver + "numSCSIControllers"); }
      }
   }
   /// <summary>
   /// The option array has no indexer. It exposes only the count.
   /// </summary>
   public class VirtualPCIControllerOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualPCIControllerOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
