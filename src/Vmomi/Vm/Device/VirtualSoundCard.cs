// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   /// <summary>
   /// A sound card device type with a nested backing-info type. Its members hold values but run no
   /// checks.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualSoundCard : global::Vmomi.Vm.Device.VirtualDevice {
      /// <summary>
      /// Calls DataObject.New with this exact type and casts the result, so callers get a
      /// VirtualSoundCard rather than the base type that the hidden factory returns.
      /// </summary>
      public static new global::Vmomi.Vm.Device.VirtualSoundCard NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualSoundCard)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSoundCard));
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DeviceBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         /// <summary>
         /// Same factory pattern as the outer type, typed to the nested backing info.
         /// </summary>
         public static new global::Vmomi.Vm.Device.VirtualSoundCard.DeviceBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualSoundCard.DeviceBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSoundCard.DeviceBackingInfo));
         }
         /// <summary>
         /// Null means the value is unset, which the Optional attribute on the property allows.
         /// </summary>
         protected bool? mUseAutoDetect;
         [global::QuabeVia.FilteredAsAttribute("useAutoDetect")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? UseAutoDetect {
            get { return this.mUseAutoDetect; }
            set { this.mUseAutoDetect = value; }
         }
      }
   }
}
