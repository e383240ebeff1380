// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Option node for the SCSI controller. It exposes one option subnode and one typed leaf path.
   /// </summary>
   public class VirtualSCSIControllerOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualControllerOption {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSCSIControllerOption);
      public VirtualSCSIControllerOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIControllerOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIControllerOption(MirroredType, ""); }
      }
      /// <summary>
      /// Returns an IntOption node rather than a leaf, so callers can walk into that option's own
      /// members. Its path is _Path + _Resolver + "numSCSIPassthrough".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption NumSCSIPassthrough {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption(this._Provider, this._Path + this._Resolver + "numSCSIPassthrough"); }
      }
      public global::QuabeVia.PropertyPath Sharing {
         // Typed as SharingArray, the array form of the Sharing type that
         // VirtualSCSIController.SharedBus holds as a single value.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sharing", typeof(global::Vmomi.Vm.Device.VirtualSCSIController.SharingArray)); }
      }
   }
   /// <summary>
   /// The only member is Length; it has no keyed access to single options.
   /// </summary>
   public class VirtualSCSIControllerOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualSCSIControllerOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
