// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   /// <summary>
   /// Serial port device built on VirtualDevice, with a YieldOnPoll flag and four nested backing
   /// types. Each nested type has its own NewInstance, used in the same way as the outer one.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualSerialPort : global::Vmomi.Vm.Device.VirtualDevice {
      public static new global::Vmomi.Vm.Device.VirtualSerialPort NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualSerialPort)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSerialPort));
      }
      /// <summary>
      /// A plain bool without OptionalAttribute, unlike the BoolOption of the same name in
      /// VirtualSerialPortOption, so it always has a value and is false until set.
      /// </summary>
      protected bool mYieldOnPoll;
      [global::QuabeVia.FilteredAsAttribute("yieldOnPoll")]
      public bool YieldOnPoll {
         get { return this.mYieldOnPoll; }
         set { this.mYieldOnPoll = value; }
      }
      /// <summary>
      /// Inside VirtualSerialPort, the name DeviceBackingInfo now means this nested class, which
      /// hides the inherited VirtualDevice.DeviceBackingInfo. That is why the base type, and every
      /// reference here, is written fully qualified with global::.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DeviceBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualSerialPort.DeviceBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualSerialPort.DeviceBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSerialPort.DeviceBackingInfo));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FileBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualSerialPort.FileBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualSerialPort.FileBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSerialPort.FileBackingInfo));
         }
      }
      /// <summary>
      /// Derives straight from VirtualDevice.BackingInfo, not from DeviceBackingInfo or
      /// FileBackingInfo, so a type test against those two bases is false for a pipe backing.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PipeBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.BackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualSerialPort.PipeBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualSerialPort.PipeBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSerialPort.PipeBackingInfo));
         }
         /// <summary>
         /// The two strings without OptionalAttribute, Endpoint and PipeName, start as empty
         /// strings, so they read non-null before assignment. The optional NoRxLoss starts as null.
         /// </summary>
         protected string mEndpoint = "";
         protected bool? mNoRxLoss;
         protected string mPipeName = "";
         [global::QuabeVia.FilteredAsAttribute("endpoint")]
         public string Endpoint {
            get { return this.mEndpoint; }
            set { this.mEndpoint = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("noRxLoss")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? NoRxLoss {
            get { return this.mNoRxLoss; }
            set { this.mNoRxLoss = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("pipeName")]
         public string PipeName {
            get { return this.mPipeName; }
            set { this.mPipeName = value; }
         }
      }
      /// <summary>
      /// Backing that is described by strings: Direction and ServiceURI, plus an optional ProxyURI.
      /// Like PipeBackingInfo, it derives from VirtualDevice.BackingInfo.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class URIBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.BackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualSerialPort.URIBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualSerialPort.URIBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSerialPort.URIBackingInfo));
         }
         protected string mDirection = "";
         /// <summary>
         /// Unlike its two sibling strings, this one has no initializer, matching its
         /// OptionalAttribute, so ProxyURI reads null until it is set.
         /// </summary>
         protected string mProxyURI;
         protected string mServiceURI = "";
         [global::QuabeVia.FilteredAsAttribute("direction")]
         public string Direction {
            get { return this.mDirection; }
            set { this.mDirection = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("proxyURI")]
         [global::QuabeVia.OptionalAttribute()]
         public string ProxyURI {
            get { return this.mProxyURI; }
            set { this.mProxyURI = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("serviceURI")]
         public string ServiceURI {
            get { return this.mServiceURI; }
            set { this.mServiceURI = value; }
         }
      }
   }
}
