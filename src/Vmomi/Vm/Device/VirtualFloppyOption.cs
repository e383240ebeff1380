// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   /// <summary>
   /// Declares three option classes named to match VirtualFloppy's three backings. None of them
   /// adds members, so each exists only as a distinct type.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualFloppyOption : global::Vmomi.Vm.Device.VirtualDeviceOption {
      public static new global::Vmomi.Vm.Device.VirtualFloppyOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualFloppyOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualFloppyOption));
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DeviceBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualFloppyOption.DeviceBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualFloppyOption.DeviceBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualFloppyOption.DeviceBackingOption));
         }
      }
      /// <summary>
      /// The only floppy option that derives from FileBackingOption; the device and remote variants
      /// derive from BackingOption. A FileBackingOption check therefore matches only this class
      /// among the three.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ImageBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption {
         public static new global::Vmomi.Vm.Device.VirtualFloppyOption.ImageBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualFloppyOption.ImageBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualFloppyOption.ImageBackingOption));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RemoteDeviceBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         /// <summary>
         /// Marked new to hide the base static factory. Calling NewInstance through a base type
         /// still returns that base type, not this one.
         /// </summary>
         public static new global::Vmomi.Vm.Device.VirtualFloppyOption.RemoteDeviceBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualFloppyOption.RemoteDeviceBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualFloppyOption.RemoteDeviceBackingOption));
         }
      }
   }
}
