// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   /// <summary>
   /// Adds no members of its own, and its two nested backings are told apart by type only.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualParallelPort : global::Vmomi.Vm.Device.VirtualDevice {
      public static new global::Vmomi.Vm.Device.VirtualParallelPort NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualParallelPort)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualParallelPort));
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DeviceBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualParallelPort.DeviceBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualParallelPort.DeviceBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualParallelPort.DeviceBackingInfo));
         }
      }
      /// <summary>
      /// This nested FileBackingInfo shares its name with VirtualDevice.FileBackingInfo, so inside
      /// this class the unqualified name means the nested class itself. The global:: base name is
      /// needed to reach the base class.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FileBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualParallelPort.FileBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualParallelPort.FileBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualParallelPort.FileBackingInfo));
         }
      }
   }
}
