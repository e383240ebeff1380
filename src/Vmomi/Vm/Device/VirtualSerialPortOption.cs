// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   /// <summary>
   /// Option counterpart of VirtualSerialPort: an optional YieldOnPoll BoolOption, four nested
   /// backing option types and an EndPoint enum. The backing option types follow the backing info
   /// types by name.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualSerialPortOption : global::Vmomi.Vm.Device.VirtualDeviceOption {
      public static new global::Vmomi.Vm.Device.VirtualSerialPortOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualSerialPortOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSerialPortOption));
      }
      /// <summary>
      /// Left null when not supplied, since it is a reference field marked OptionalAttribute.
      /// </summary>
      protected global::Vmomi.Option.BoolOption mYieldOnPoll;
      [global::QuabeVia.FilteredAsAttribute("yieldOnPoll")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.BoolOption YieldOnPoll {
         get { return this.mYieldOnPoll; }
         set { this.mYieldOnPoll = value; }
      }
      /// <summary>
      /// Hides the inherited nested type of the same name; base types are fully qualified so they
      /// resolve to VirtualDeviceOption's members and not to these nested classes.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DeviceBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualSerialPortOption.DeviceBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualSerialPortOption.DeviceBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSerialPortOption.DeviceBackingOption));
         }
      }
      /// <summary>
      /// Its members are not bound to PipeBackingOption.Endpoint or PipeBackingInfo.Endpoint in
      /// this code. Converting is left to callers; for example, EndPoint.server.ToString() gives
      /// "server", and Enum.Parse of "client" gives value 0.
      /// </summary>
      public enum EndPoint {
         client,
         server,
      }
      /// <summary>
      /// Derives from VirtualDeviceOption.FileBackingOption, whereas PipeBackingOption below
      /// derives from the plain BackingOption.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FileBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption {
         public static new global::Vmomi.Vm.Device.VirtualSerialPortOption.FileBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualSerialPortOption.FileBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSerialPortOption.FileBackingOption));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PipeBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualSerialPortOption.PipeBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualSerialPortOption.PipeBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSerialPortOption.PipeBackingOption));
         }
         /// <summary>
         /// A ChoiceOption reference with no OptionalAttribute and no initializer, so it is null
         /// until assigned.
         /// </summary>
         protected global::Vmomi.Option.ChoiceOption mEndpoint;
         [global::QuabeVia.FilteredAsAttribute("endpoint")]
         public global::Vmomi.Option.ChoiceOption Endpoint {
            get { return this.mEndpoint; }
            set { this.mEndpoint = value; }
         }
      }
      /// <summary>
      /// Derives from VirtualDeviceOption.URIBackingOption and adds nothing apart from the typed
      /// factory.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class URIBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.URIBackingOption {
         public static new global::Vmomi.Vm.Device.VirtualSerialPortOption.URIBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualSerialPortOption.URIBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSerialPortOption.URIBackingOption));
         }
      }
   }
}
