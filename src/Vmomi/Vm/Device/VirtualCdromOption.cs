// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualCdromOption : global::Vmomi.Vm.Device.VirtualDeviceOption {
      /// <summary>
      /// Hides the base factory so callers get a VirtualCdromOption back without casting; the
      /// instance itself is built by DataObject.New for this type.
      /// </summary>
      public static new global::Vmomi.Vm.Device.VirtualCdromOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualCdromOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualCdromOption));
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class AtapiBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualCdromOption.AtapiBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualCdromOption.AtapiBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualCdromOption.AtapiBackingOption));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IsoBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption {
         public static new global::Vmomi.Vm.Device.VirtualCdromOption.IsoBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualCdromOption.IsoBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualCdromOption.IsoBackingOption));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PassthroughBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualCdromOption.PassthroughBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualCdromOption.PassthroughBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualCdromOption.PassthroughBackingOption));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RemoteAtapiBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualCdromOption.RemoteAtapiBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualCdromOption.RemoteAtapiBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualCdromOption.RemoteAtapiBackingOption));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RemotePassthroughBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualCdromOption.RemotePassthroughBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualCdromOption.RemotePassthroughBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualCdromOption.RemotePassthroughBackingOption));
         }
      }
   }
}
