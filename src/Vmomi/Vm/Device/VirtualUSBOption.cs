// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   /// <summary>
   /// USB option type whose three nested backing option types match the backing info types in
   /// VirtualUSB. Each adds only its own typed factory.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualUSBOption : global::Vmomi.Vm.Device.VirtualDeviceOption {
      /// <summary>
      /// Hides the base factory and casts the DataObject.New result to VirtualUSBOption.
      /// </summary>
      public static new global::Vmomi.Vm.Device.VirtualUSBOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualUSBOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualUSBOption));
      }
      /// <summary>
      /// Derives from VirtualDeviceOption.BackingOption. Its RemoteClientBackingInfo counterpart in
      /// VirtualUSB derives from RemoteDeviceBackingInfo instead.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RemoteClientBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualUSBOption.RemoteClientBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualUSBOption.RemoteClientBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualUSBOption.RemoteClientBackingOption));
         }
      }
      /// <summary>
      /// Derives from the plain BackingOption, the same base as the other two nested option types.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RemoteHostBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualUSBOption.RemoteHostBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualUSBOption.RemoteHostBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualUSBOption.RemoteHostBackingOption));
         }
      }
      /// <summary>
      /// The third backing option type; it also derives from BackingOption.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class USBBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualUSBOption.USBBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualUSBOption.USBBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualUSBOption.USBBackingOption));
         }
      }
   }
}
