// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Root of device paths. Each getter builds a new node from this node's _Provider, _Path and
   /// _Resolver and leaves this node as it was, so one node can start several chains.
   /// VirtualController and VirtualDisk derive from it and inherit every member.
   /// </summary>
   public class VirtualDevice : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// The server type this node stands for. PropertyPath gives it to the root node, and
      /// GetMyType returns it.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDevice);
      public VirtualDevice(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Each subclass overrides this again with its own field. A VirtualDisk node therefore
      /// reports the disk type and not the device type, even for members it inherits.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Every read creates a new root node with an empty path string and the mirrored type as its
      /// type argument. Chained getters grow the path from there.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.BackingInfo Backing {
         // The node is created as the base BackingInfo type, whatever kind of backing the device
         // has on the server.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.BackingInfo(this._Provider, this._Path + this._Resolver + "backing"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.ConnectInfo Connectable {
         // A worked chain: VirtualDevice.PropertyPath.Connectable.Connected gives "" + R +
         // "connectable" + R + "connected", where R is the _Resolver of each node along the way.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.ConnectInfo(this._Provider, this._Path + this._Resolver + "connectable"); }
      }
      public global::QuabeVia.PropertyPath ControllerKey {
         // A nullable int leaf, unlike Key below, which is a plain int. UnitNumber is nullable in
         // the same way.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "controllerKey", typeof(int?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Description DeviceInfo {
         // Returns a Description node instead of a leaf, so the path continues into that type's
         // members.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Description(this._Provider, this._Path + this._Resolver + "deviceInfo"); }
      }
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath UnitNumber {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "unitNumber", typeof(int?)); }
      }
      /// <summary>
      /// Base node of backing paths. The device, file and remote device backings below derive from
      /// it, as do the disk backings in VirtualDisk. It declares no instance member of its own.
      /// </summary>
      public class BackingInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDevice.BackingInfo);
         public BackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.BackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.BackingInfo(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Array nodes in this file offer only Length, which is built without a type argument. Only
      /// VirtualDeviceArray also has an indexer.
      /// </summary>
      public class BackingInfoArray : global::VmomiSupport.PropertyContainer {
         public BackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Node for a device's connect settings. All three leaves are typed as plain bool, not bool?,
      /// unlike the option-side ConnectOption, whose members return BoolOption nodes.
      /// </summary>
      public class ConnectInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDevice.ConnectInfo);
         public ConnectInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.ConnectInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.ConnectInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath AllowGuestControl {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "allowGuestControl", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath Connected {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "connected", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath StartConnected {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "startConnected", typeof(bool)); }
         }
      }
      public class ConnectInfoArray : global::VmomiSupport.PropertyContainer {
         public ConnectInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// A backing reached by device name. RawDiskVer2BackingInfo derives from it and so inherits
      /// DeviceName without declaring it again.
      /// </summary>
      public class DeviceBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.BackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo);
         public DeviceBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath DeviceName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "deviceName", typeof(string)); }
         }
      }
      public class DeviceBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public DeviceBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// A backing kept in a file. FlatVer1, FlatVer2, RawDiskMappingVer1, SparseVer1 and
      /// SparseVer2 derive from it, so all of them reach Datastore and FileName.
      /// </summary>
      public class FileBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.BackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDevice.FileBackingInfo);
         public FileBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.FileBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.FileBackingInfo(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Datastore Datastore {
            // Returns a Datastore node instead of a leaf, so the path can continue into that
            // type's members.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "datastore"); }
         }
         public global::QuabeVia.PropertyPath FileName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fileName", typeof(string)); }
         }
      }
      public class FileBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public FileBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Declares its own DeviceName leaf, with the same segment and type as DeviceBackingInfo,
      /// because it derives from BackingInfo directly rather than from DeviceBackingInfo.
      /// </summary>
      public class RemoteDeviceBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.BackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo);
         public RemoteDeviceBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath DeviceName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "deviceName", typeof(string)); }
         }
      }
      public class RemoteDeviceBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public RemoteDeviceBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array node for devices. It is the only array in this file that can address a single element.
   /// </summary>
   public class VirtualDeviceArray : global::VmomiSupport.PropertyContainer {
      public VirtualDeviceArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice this[global::Vmomi.Vm.Device.VirtualDevice key] {
         // The element node is always typed as the base VirtualDevice, even when the object passed
         // is a subtype. Its path is this path followed by QK of the object's Key, with no
         // _Resolver text between them, and a null object fails on reading Key.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
