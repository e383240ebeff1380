// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualDevice : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Device.VirtualDevice NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualDevice)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDevice));
      }
      /// <summary>
      /// Typed as the base BackingInfo so it can hold any backing subclass, such as an ISO,
      /// passthrough or flat disk backing. Reading subclass members requires a type test or cast.
      /// </summary>
      protected global::Vmomi.Vm.Device.VirtualDevice.BackingInfo mBacking;
      protected global::Vmomi.Vm.Device.VirtualDevice.ConnectInfo mConnectable;
      /// <summary>
      /// Nullable so that a device with no controller key stays distinct from key 0; the Optional
      /// attribute on the property marks the same choice.
      /// </summary>
      protected int? mControllerKey;
      protected global::Vmomi.Description mDeviceInfo;
      /// <summary>
      /// The initializer gives -1 instead of the int default 0. Unlike ControllerKey and
      /// UnitNumber, this key is neither nullable nor marked Optional.
      /// </summary>
      protected int mKey = -1;
      /// <summary>
      /// Nullable like ControllerKey: null means no unit number has been set, which is not the same
      /// as unit 0.
      /// </summary>
      protected int? mUnitNumber;
      [global::QuabeVia.FilteredAsAttribute("backing")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Device.VirtualDevice.BackingInfo Backing {
         get { return this.mBacking; }
         set { this.mBacking = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("connectable")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Device.VirtualDevice.ConnectInfo Connectable {
         get { return this.mConnectable; }
         set { this.mConnectable = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("controllerKey")]
      [global::QuabeVia.OptionalAttribute()]
      public int? ControllerKey {
         get { return this.mControllerKey; }
         set { this.mControllerKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("deviceInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Description DeviceInfo {
         get { return this.mDeviceInfo; }
         set { this.mDeviceInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("key")]
      public int Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("unitNumber")]
      [global::QuabeVia.OptionalAttribute()]
      public int? UnitNumber {
         get { return this.mUnitNumber; }
         set { this.mUnitNumber = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class BackingInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Vm.Device.VirtualDevice.BackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDevice.BackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDevice.BackingInfo));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConnectInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Vm.Device.VirtualDevice.ConnectInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDevice.ConnectInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDevice.ConnectInfo));
         }
         /// <summary>
         /// All three flags are plain bools, so each reads false until set; none of them can be
         /// left unspecified.
         /// </summary>
         protected bool mAllowGuestControl;
         protected bool mConnected;
         protected bool mStartConnected;
         [global::QuabeVia.FilteredAsAttribute("allowGuestControl")]
         public bool AllowGuestControl {
            get { return this.mAllowGuestControl; }
            set { this.mAllowGuestControl = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("connected")]
         public bool Connected {
            get { return this.mConnected; }
            set { this.mConnected = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("startConnected")]
         public bool StartConnected {
            get { return this.mStartConnected; }
            set { this.mStartConnected = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DeviceBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.BackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo));
         }
         /// <summary>
         /// Defaults to an empty string, not null, and the property is not marked Optional.
         /// </summary>
         protected string mDeviceName = "";
         [global::QuabeVia.FilteredAsAttribute("deviceName")]
         public string DeviceName {
            get { return this.mDeviceName; }
            set { this.mDeviceName = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FileBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.BackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualDevice.FileBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDevice.FileBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDevice.FileBackingInfo));
         }
         protected global::Vmomi.Datastore mDatastore;
         /// <summary>
         /// FileName starts empty and is required, while Datastore is optional and left null.
         /// </summary>
         protected string mFileName = "";
         [global::QuabeVia.FilteredAsAttribute("datastore")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Datastore Datastore {
            get { return this.mDatastore; }
            set { this.mDatastore = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("fileName")]
         public string FileName {
            get { return this.mFileName; }
            set { this.mFileName = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RemoteDeviceBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.BackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo));
         }
         protected string mDeviceName = "";
         [global::QuabeVia.FilteredAsAttribute("deviceName")]
         public string DeviceName {
            get { return this.mDeviceName; }
            set { this.mDeviceName = value; }
         }
      }
   }
   [System.Serializable]
   public class VirtualDeviceArray : global::QuabeVia.ArrayObject {
      public VirtualDeviceArray() {
      }
      public VirtualDeviceArray(int capacity) : base(capacity) {
      }
      public VirtualDeviceArray(global::Vmomi.Vm.Device.VirtualDevice[] c) : base(c) {
      }
      public static implicit operator VirtualDeviceArray(global::Vmomi.Vm.Device.VirtualDevice[] rhs) {
         return new VirtualDeviceArray(rhs);
      }
      public new global::Vmomi.Vm.Device.VirtualDevice this[int index] {
         get { return (global::Vmomi.Vm.Device.VirtualDevice)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.Device.VirtualDevice item) {
         // Casting to object binds this to the inherited Append; without the cast the call would
         // resolve to this overload and recurse.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.Device.VirtualDevice val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.Device.VirtualDevice item) {
         Remove((object)item);
      }
   }
}
