// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   /// <summary>
   /// Declares two member-less option classes whose names match VirtualParallelPort's two nested
   /// backings.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualParallelPortOption : global::Vmomi.Vm.Device.VirtualDeviceOption {
      public static new global::Vmomi.Vm.Device.VirtualParallelPortOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualParallelPortOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualParallelPortOption));
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DeviceBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualParallelPortOption.DeviceBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualParallelPortOption.DeviceBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualParallelPortOption.DeviceBackingOption));
         }
      }
      /// <summary>
      /// This class reuses its base's name, like FileBackingInfo in VirtualParallelPort. The fully
      /// qualified base is what makes it derive from VirtualDeviceOption.FileBackingOption rather
      /// than from itself.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FileBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption {
         public static new global::Vmomi.Vm.Device.VirtualParallelPortOption.FileBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualParallelPortOption.FileBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualParallelPortOption.FileBackingOption));
         }
      }
   }
}
