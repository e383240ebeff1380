// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   /// <summary>
   /// Adds no members to VirtualDevice. The three nested backing classes below reuse the names of
   /// VirtualDevice's nested classes, and their fully qualified global:: base names are what let
   /// each one derive from the same-named class in VirtualDevice.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualFloppy : global::Vmomi.Vm.Device.VirtualDevice {
      public static new global::Vmomi.Vm.Device.VirtualFloppy NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualFloppy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualFloppy));
      }
      /// <summary>
      /// An unqualified DeviceBackingInfo in this base list would resolve to this nested class
      /// itself, which is a circular base. The full name selects VirtualDevice.DeviceBackingInfo
      /// instead.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DeviceBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo));
         }
      }
      /// <summary>
      /// The file-backed image variant, which derives from FileBackingInfo rather than
      /// DeviceBackingInfo. A FileBackingInfo type check matches it but not the other two floppy
      /// backings.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ImageBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RemoteDeviceBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualFloppy.RemoteDeviceBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualFloppy.RemoteDeviceBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualFloppy.RemoteDeviceBackingInfo));
         }
      }
   }
}
