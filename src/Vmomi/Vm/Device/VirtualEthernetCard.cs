// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   /// <summary>
   /// Holds three optional card settings, all null on a new instance. WakeOnLanEnabled is a bool?,
   /// so an unset value (null) stays distinct from an explicit false.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualEthernetCard : global::Vmomi.Vm.Device.VirtualDevice {
      public static new global::Vmomi.Vm.Device.VirtualEthernetCard NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualEthernetCard)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualEthernetCard));
      }
      /// <summary>
      /// AddressType and MacAddress are free text rather than enums. The setters store any string
      /// as given, including null or an empty string.
      /// </summary>
      protected string mAddressType;
      protected string mMacAddress;
      protected bool? mWakeOnLanEnabled;
      [global::QuabeVia.FilteredAsAttribute("addressType")]
      [global::QuabeVia.OptionalAttribute()]
      public string AddressType {
         get { return this.mAddressType; }
         set { this.mAddressType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("macAddress")]
      [global::QuabeVia.OptionalAttribute()]
      public string MacAddress {
         get { return this.mMacAddress; }
         set { this.mMacAddress = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("wakeOnLanEnabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? WakeOnLanEnabled {
         get { return this.mWakeOnLanEnabled; }
         set { this.mWakeOnLanEnabled = value; }
      }
      /// <summary>
      /// Carries a single PortConnection reference in Port, which is null on a new instance until
      /// assigned.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DistributedVirtualPortBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.BackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo));
         }
         protected global::Vmomi.Dvs.PortConnection mPort;
         [global::QuabeVia.FilteredAsAttribute("port")]
         public global::Vmomi.Dvs.PortConnection Port {
            get { return this.mPort; }
            set { this.mPort = value; }
         }
      }
      /// <summary>
      /// Adds nothing to DeviceBackingInfo. Only its type distinguishes it from NetworkBackingInfo,
      /// which derives from the same base.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LegacyNetworkBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualEthernetCard.LegacyNetworkBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualEthernetCard.LegacyNetworkBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualEthernetCard.LegacyNetworkBackingInfo));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class NetworkBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo));
         }
         /// <summary>
         /// Holds a Network reference that the setter stores as given; it is null until set.
         /// </summary>
         protected global::Vmomi.Network mNetwork;
         [global::QuabeVia.FilteredAsAttribute("network")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Network Network {
            get { return this.mNetwork; }
            set { this.mNetwork = value; }
         }
      }
   }
}
