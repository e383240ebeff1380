// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// USB device node with two typed leaves and three nested backing kinds. The backing kinds
   /// derive from different bases, and each has its own MirroredType and array container.
   /// </summary>
   public class VirtualUSB : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice {
      /// <summary>
      /// This type is returned by GetMyType and passed into the PropertyPath root. Each nested
      /// class uses its own field of this name instead.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualUSB);
      public VirtualUSB(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// A new root with an empty path is made on every get.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSB PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSB(MirroredType, ""); }
      }
      /// <summary>
      /// Typed as non-nullable bool. The path is _Path + _Resolver + "connected".
      /// </summary>
      public global::QuabeVia.PropertyPath Connected {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "connected", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath Speed {
         // The value type is QuabeVia.StringArray, not a single string, so the leaf holds several
         // values. The path ends in "speed".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "speed", typeof(global::QuabeVia.StringArray)); }
      }
      /// <summary>
      /// Client-side remote backing derived from VirtualDevice.RemoteDeviceBackingInfo, unlike the
      /// host-side one below.
      /// </summary>
      public class RemoteClientBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo {
         /// <summary>
         /// This field hides the outer MirroredType, so GetMyType here reports the remote-client
         /// backing type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualUSB.RemoteClientBackingInfo);
         public RemoteClientBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSB.RemoteClientBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSB.RemoteClientBackingInfo(MirroredType, ""); }
         }
         /// <summary>
         /// String leaf at _Path + _Resolver + "hostname". The remote-host backing declares a leaf
         /// with the same name on its own class.
         /// </summary>
         public global::QuabeVia.PropertyPath Hostname {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hostname", typeof(string)); }
         }
      }
      /// <summary>
      /// Only Length is exposed for client backings.
      /// </summary>
      public class RemoteClientBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public RemoteClientBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Host-side remote backing derived from VirtualDevice.DeviceBackingInfo rather than
      /// RemoteDeviceBackingInfo.
      /// </summary>
      public class RemoteHostBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         /// <summary>
         /// This nested field hides the outer MirroredType within this class.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualUSB.RemoteHostBackingInfo);
         public RemoteHostBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSB.RemoteHostBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSB.RemoteHostBackingInfo(MirroredType, ""); }
         }
         /// <summary>
         /// Declared separately from the client backing's Hostname because the two classes share no
         /// base that holds it here. The string path is built the same way.
         /// </summary>
         public global::QuabeVia.PropertyPath Hostname {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hostname", typeof(string)); }
         }
      }
      /// <summary>
      /// Array container whose only member is Length.
      /// </summary>
      public class RemoteHostBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public RemoteHostBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Local USB backing on VirtualDevice.DeviceBackingInfo with no members of its own.
      /// </summary>
      public class USBBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         /// <summary>
         /// This field hides the outer MirroredType, so GetMyType reports the USB backing type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualUSB.USBBackingInfo);
         public USBBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSB.USBBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSB.USBBackingInfo(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Only Length, with path P + R + "length".
      /// </summary>
      public class USBBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public USBBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Device array for USB devices, with keyed access and Length.
   /// </summary>
   public class VirtualUSBArray : global::VmomiSupport.PropertyContainer {
      public VirtualUSBArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// QK(key.Key) is appended to _Path with no _Resolver between them. A null key throws when
      /// key.Key is read, and the new node gets this node's _Provider in the slot that PropertyPath
      /// fills with MirroredType.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSB this[global::Vmomi.Vm.Device.VirtualUSB key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSB(this._Provider, this._Path + QK(key.Key)); }
      }
      /// <summary>
      /// With path P and resolver R the result is P + R + "length", with no value type attached.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
