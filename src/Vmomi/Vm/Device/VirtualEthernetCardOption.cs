// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   /// <summary>
   /// In VirtualEthernetCard, WakeOnLanEnabled is a bool?, but here the member of the same name is
   /// a BoolOption. A value therefore cannot be assigned from one type to the other directly.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualEthernetCardOption : global::Vmomi.Vm.Device.VirtualDeviceOption {
      public static new global::Vmomi.Vm.Device.VirtualEthernetCardOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualEthernetCardOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualEthernetCardOption));
      }
      /// <summary>
      /// Both of these fields are plain bools that default to false. Although their properties
      /// carry OptionalAttribute, a false here may equally mean the value was never set.
      /// </summary>
      protected bool mSupportsMorphing;
      protected bool mVmDirectPathGen2Supported;
      protected global::Vmomi.Option.BoolOption mWakeOnLanEnabled;
      [global::QuabeVia.FilteredAsAttribute("supportsMorphing")]
      [global::QuabeVia.OptionalAttribute()]
      public bool SupportsMorphing {
         get { return this.mSupportsMorphing; }
         set { this.mSupportsMorphing = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmDirectPathGen2Supported")]
      [global::QuabeVia.OptionalAttribute()]
      public bool VmDirectPathGen2Supported {
         get { return this.mVmDirectPathGen2Supported; }
         set { this.mVmDirectPathGen2Supported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("wakeOnLanEnabled")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.BoolOption WakeOnLanEnabled {
         get { return this.mWakeOnLanEnabled; }
         set { this.mWakeOnLanEnabled = value; }
      }
      /// <summary>
      /// A member-less subtype of BackingOption, so its type alone marks this backing kind.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DistributedVirtualPortBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualEthernetCardOption.DistributedVirtualPortBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualEthernetCardOption.DistributedVirtualPortBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualEthernetCardOption.DistributedVirtualPortBackingOption));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LegacyNetworkBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualEthernetCardOption.LegacyNetworkBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualEthernetCardOption.LegacyNetworkBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualEthernetCardOption.LegacyNetworkBackingOption));
         }
         /// <summary>
         /// Holds a System.Type object, not a type name as text, and is null until assigned.
         /// </summary>
         protected System.Type mType;
         [global::QuabeVia.FilteredAsAttribute("type")]
         public System.Type Type {
            get { return this.mType; }
            set { this.mType = value; }
         }
      }
      /// <summary>
      /// By declaration order, manual is 0 and generated is 1. Reordering the members would swap
      /// these values.
      /// </summary>
      public enum MacTypes {
         manual,
         generated,
      }
      /// <summary>
      /// Like DistributedVirtualPortBackingOption, it declares no members beyond its factory, so
      /// only its type sets it apart.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class NetworkBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualEthernetCardOption.NetworkBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualEthernetCardOption.NetworkBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualEthernetCardOption.NetworkBackingOption));
         }
      }
   }
}
