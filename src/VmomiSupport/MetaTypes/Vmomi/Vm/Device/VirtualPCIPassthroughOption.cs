// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Wrapper for the server's VirtualPCIPassthroughOption type. It adds a single nested
   /// DeviceBackingOption wrapper and a matching array wrapper that exposes only a length path.
   /// </summary>
   public class VirtualPCIPassthroughOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualPCIPassthroughOption);
      public VirtualPCIPassthroughOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Each read yields a new root instance with an empty path.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCIPassthroughOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCIPassthroughOption(MirroredType, ""); }
      }
      /// <summary>
      /// Derives from the generic BackingOption wrapper and adds nothing besides its own mirrored
      /// type. Inside it, the private MirroredType refers to the nested field, not the outer one.
      /// </summary>
      public class DeviceBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualPCIPassthroughOption.DeviceBackingOption);
         public DeviceBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCIPassthroughOption.DeviceBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCIPassthroughOption.DeviceBackingOption(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Exposes only a count path. There is no indexer, so single backing options are not
      /// reachable through this wrapper.
      /// </summary>
      public class DeviceBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public DeviceBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// The top-level option array likewise has only Length.
   /// </summary>
   public class VirtualPCIPassthroughOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualPCIPassthroughOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The count path is this container's path, then _Resolver, then "length".
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
