// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   /// <summary>
   /// USB device built on VirtualDevice, with a Connected flag, an optional Speed list and three
   /// nested backing types. Each nested type has its own typed factory.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualUSB : global::Vmomi.Vm.Device.VirtualDevice {
      public static new global::Vmomi.Vm.Device.VirtualUSB NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualUSB)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualUSB));
      }
      /// <summary>
      /// A plain bool, so it is false until it is set, and it cannot express "not reported".
      /// </summary>
      protected bool mConnected;
      /// <summary>
      /// Held as a StringArray rather than a single string, so several entries may be stored. It is
      /// null when it is not supplied.
      /// </summary>
      protected global::QuabeVia.StringArray mSpeed;
      [global::QuabeVia.FilteredAsAttribute("connected")]
      public bool Connected {
         get { return this.mConnected; }
         set { this.mConnected = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("speed")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray Speed {
         get { return this.mSpeed; }
         set { this.mSpeed = value; }
      }
      /// <summary>
      /// Derives from RemoteDeviceBackingInfo, while RemoteHostBackingInfo below derives from
      /// DeviceBackingInfo. A test for RemoteDeviceBackingInfo therefore matches this type only.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RemoteClientBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualUSB.RemoteClientBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualUSB.RemoteClientBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualUSB.RemoteClientBackingInfo));
         }
         /// <summary>
         /// Starts as an empty string, so Hostname is never null until a caller assigns null.
         /// </summary>
         protected string mHostname = "";
         [global::QuabeVia.FilteredAsAttribute("hostname")]
         public string Hostname {
            get { return this.mHostname; }
            set { this.mHostname = value; }
         }
      }
      /// <summary>
      /// Has the same Hostname field and initializer as RemoteClientBackingInfo, but it is a
      /// separate type on a different base, so the two are not interchangeable.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RemoteHostBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualUSB.RemoteHostBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualUSB.RemoteHostBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualUSB.RemoteHostBackingInfo));
         }
         protected string mHostname = "";
         [global::QuabeVia.FilteredAsAttribute("hostname")]
         public string Hostname {
            get { return this.mHostname; }
            set { this.mHostname = value; }
         }
      }
      /// <summary>
      /// Adds only the typed factory to VirtualDevice.DeviceBackingInfo.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class USBBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualUSB.USBBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualUSB.USBBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualUSB.USBBackingInfo));
         }
      }
   }
}
