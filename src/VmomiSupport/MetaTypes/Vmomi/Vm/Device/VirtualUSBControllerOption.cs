// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   public class VirtualUSBControllerOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualControllerOption {
      /// <summary>
      /// Mirrored server type, returned by GetMyType and used to seed the static root.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualUSBControllerOption);
      public VirtualUSBControllerOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Returns a fresh root on each read, started from MirroredType with an empty pp.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBControllerOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBControllerOption(MirroredType, ""); }
      }
      /// <summary>
      /// Yields a BoolOption meta node on the same _Provider and the extended path instead of a
      /// leaf PropertyPath, so callers can chain on into that node's own members.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption AutoConnectDevices {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption(this._Provider, this._Path + this._Resolver + "autoConnectDevices"); }
      }
      /// <summary>
      /// Built exactly like AutoConnectDevices; only the segment ehciSupported differs.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption EhciSupported {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption(this._Provider, this._Path + this._Resolver + "ehciSupported"); }
      }
   }
   public class VirtualUSBControllerOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualUSBControllerOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The path is _Path, _Resolver and length, with no CLR type argument, unlike the typed
      /// member paths of the element classes.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
