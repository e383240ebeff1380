// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   public class VirtualUSBController : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualController {
      /// <summary>
      /// The server API type this meta class mirrors; GetMyType hands it out, and the static
      /// PropertyPath root passes it as the constructor's first argument.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualUSBController);
      public VirtualUSBController(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Every read builds a new root node from MirroredType and an empty pp, so accessors such as
      /// AutoConnectDevices start their paths from that empty string.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBController PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBController(MirroredType, ""); }
      }
      /// <summary>
      /// The path is the parent _Path, then _Resolver, then the segment, and it is typed bool? so a
      /// read through it can yield null.
      /// </summary>
      public global::QuabeVia.PropertyPath AutoConnectDevices {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "autoConnectDevices", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath EhciEnabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ehciEnabled", typeof(bool?)); }
      }
   }
   public class VirtualUSBControllerArray : global::VmomiSupport.PropertyContainer {
      public VirtualUSBControllerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The element path is _Path with QK(key.Key) appended directly, with no _Resolver in
      /// between. Only key.Key is used, so keys with equal Key values give equal paths. The new
      /// node reuses this array's _Provider.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBController this[global::Vmomi.Vm.Device.VirtualUSBController key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBController(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
