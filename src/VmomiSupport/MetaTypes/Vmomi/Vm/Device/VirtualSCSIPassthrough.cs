// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Passthrough device node. It adds no leaf paths of its own; only its nested device-backing
   /// type and the arrays are declared here.
   /// </summary>
   public class VirtualSCSIPassthrough : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice {
      /// <summary>
      /// PropertyPath and GetMyType both use this type. Nested classes hide it with their own field
      /// of the same name.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSCSIPassthrough);
      public VirtualSCSIPassthrough(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Builds a fresh root each call, with an empty path and MirroredType as the first argument.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIPassthrough PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIPassthrough(MirroredType, ""); }
      }
      public class DeviceBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         /// <summary>
         /// The nested MirroredType names the passthrough's backing-info type, so GetMyType inside
         /// this class reports that type rather than the device.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSCSIPassthrough.DeviceBackingInfo);
         public DeviceBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIPassthrough.DeviceBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIPassthrough.DeviceBackingInfo(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Only Length is exposed; single backing entries can't be addressed through this container.
      /// </summary>
      public class DeviceBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public DeviceBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class VirtualSCSIPassthroughArray : global::VmomiSupport.PropertyContainer {
      public VirtualSCSIPassthroughArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Keyed access by the device's Key. QK(key.Key) is joined to _Path with no _Resolver, so the
      /// element part follows the array path directly. A null key throws when key.Key is read.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIPassthrough this[global::Vmomi.Vm.Device.VirtualSCSIPassthrough key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIPassthrough(this._Provider, this._Path + QK(key.Key)); }
      }
      /// <summary>
      /// With path P and resolver R this yields P + R + "length", with no value type attached.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
