// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Serial-port node with one typed leaf and four nested backing kinds. Each backing kind has its
   /// own array container, and each holds its own MirroredType that hides the outer one.
   /// </summary>
   public class VirtualSerialPort : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice {
      /// <summary>
      /// GetMyType and the static PropertyPath root use this type. Inside each nested class, that
      /// class's own MirroredType is used instead.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSerialPort);
      public VirtualSerialPort(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// A new root is made on each get, with an empty path, so it is never shared between callers.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPort PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPort(MirroredType, ""); }
      }
      /// <summary>
      /// Typed as non-nullable bool, unlike the bool? leaves elsewhere. With path P and resolver R
      /// the path is P + R + "yieldOnPoll".
      /// </summary>
      public global::QuabeVia.PropertyPath YieldOnPoll {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "yieldOnPoll", typeof(bool)); }
      }
      /// <summary>
      /// Backing that derives from VirtualDevice.DeviceBackingInfo and adds no members. Its
      /// GetMyType reports the serial port's device-backing type.
      /// </summary>
      public class DeviceBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         /// <summary>
         /// This field hides the outer MirroredType within this class only.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSerialPort.DeviceBackingInfo);
         public DeviceBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPort.DeviceBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPort.DeviceBackingInfo(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Only Length is available; backing entries have no keyed access.
      /// </summary>
      public class DeviceBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public DeviceBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// File backing built on VirtualDevice.FileBackingInfo. Anything reachable through it comes
      /// from that base.
      /// </summary>
      public class FileBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSerialPort.FileBackingInfo);
         public FileBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPort.FileBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPort.FileBackingInfo(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Same shape as the other backing arrays: only a Length path of P + R + "length".
      /// </summary>
      public class FileBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public FileBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Pipe backing derives from the general VirtualDevice.BackingInfo, not from
      /// DeviceBackingInfo, and declares its own three string and bool leaves.
      /// </summary>
      public class PipeBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.BackingInfo {
         /// <summary>
         /// This field hides the outer MirroredType, so GetMyType here reports the pipe-backing
         /// type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSerialPort.PipeBackingInfo);
         public PipeBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPort.PipeBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPort.PipeBackingInfo(MirroredType, ""); }
         }
         /// <summary>
         /// String-typed leaf. The path is this node's _Path + _Resolver + "endpoint", and the
         /// child shares this node's _Provider.
         /// </summary>
         public global::QuabeVia.PropertyPath Endpoint {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "endpoint", typeof(string)); }
         }
         /// <summary>
         /// Typed as bool?, so it can hold no value, unlike the outer YieldOnPoll, which is plain
         /// bool.
         /// </summary>
         public global::QuabeVia.PropertyPath NoRxLoss {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "noRxLoss", typeof(bool?)); }
         }
         /// <summary>
         /// String-typed leaf named "pipeName", built the same way as Endpoint.
         /// </summary>
         public global::QuabeVia.PropertyPath PipeName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "pipeName", typeof(string)); }
         }
      }
      /// <summary>
      /// Array container for pipe backings; its only member is Length.
      /// </summary>
      public class PipeBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public PipeBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// URI backing also derives from VirtualDevice.BackingInfo directly. All three of its leaves
      /// are typed as string.
      /// </summary>
      public class URIBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.BackingInfo {
         /// <summary>
         /// This field hides the outer MirroredType, so GetMyType reports the URI-backing type
         /// here.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSerialPort.URIBackingInfo);
         public URIBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPort.URIBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPort.URIBackingInfo(MirroredType, ""); }
         }
         /// <summary>
         /// The value type is string, not an enum type, so the value is read as text. Path: _Path +
         /// _Resolver + "direction".
         /// </summary>
         public global::QuabeVia.PropertyPath Direction {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "direction", typeof(string)); }
         }
         /// <summary>
         /// String leaf "proxyURI", built the same way as Direction.
         /// </summary>
         public global::QuabeVia.PropertyPath ProxyURI {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "proxyURI", typeof(string)); }
         }
         /// <summary>
         /// String leaf "serviceURI", built the same way as the other two.
         /// </summary>
         public global::QuabeVia.PropertyPath ServiceURI {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "serviceURI", typeof(string)); }
         }
      }
      /// <summary>
      /// Only Length is exposed for URI backings.
      /// </summary>
      public class URIBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public URIBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Device array for serial ports. It has keyed access and a Length path.
   /// </summary>
   public class VirtualSerialPortArray : global::VmomiSupport.PropertyContainer {
      public VirtualSerialPortArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The key's Key goes through QK and is appended to _Path directly, without _Resolver. A null
      /// key throws when key.Key is read, and the new node reuses this node's _Provider.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPort this[global::Vmomi.Vm.Device.VirtualSerialPort key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPort(this._Provider, this._Path + QK(key.Key)); }
      }
      /// <summary>
      /// With path P and resolver R this gives P + R + "length", with no value type.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
