// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   /// <summary>
   /// Sound card option type with one nested DeviceBackingOption. Only the nested type adds a
   /// member.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualSoundCardOption : global::Vmomi.Vm.Device.VirtualDeviceOption {
      /// <summary>
      /// Hides the base factory; the cast makes the result typed as VirtualSoundCardOption.
      /// </summary>
      public static new global::Vmomi.Vm.Device.VirtualSoundCardOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualSoundCardOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSoundCardOption));
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DeviceBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualSoundCardOption.DeviceBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualSoundCardOption.DeviceBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSoundCardOption.DeviceBackingOption));
         }
         /// <summary>
         /// A BoolOption reference without OptionalAttribute; it stays null until it is assigned.
         /// </summary>
         protected global::Vmomi.Option.BoolOption mAutoDetectAvailable;
         [global::QuabeVia.FilteredAsAttribute("autoDetectAvailable")]
         public global::Vmomi.Option.BoolOption AutoDetectAvailable {
            get { return this.mAutoDetectAvailable; }
            set { this.mAutoDetectAvailable = value; }
         }
      }
   }
}
