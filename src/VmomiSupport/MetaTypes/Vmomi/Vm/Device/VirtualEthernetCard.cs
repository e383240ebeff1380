// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Base meta-type for network cards. E1000e and the other card models derive from it. Its nested
   /// backing info types derive from VirtualDevice's backing classes, not from this card.
   /// </summary>
   public class VirtualEthernetCard : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice {
      /// <summary>
      /// Each subclass declares its own MirroredType and its own GetMyType override, so this value
      /// is used only for instances of this class itself.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualEthernetCard);
      public VirtualEthernetCard(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCard PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCard(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath AddressType {
         // A string leaf. MacAddress below uses the same tag, so both paths carry string as the
         // value type.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "addressType", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath MacAddress {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "macAddress", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath WakeOnLanEnabled {
         // Tagged bool?, so this leaf is declared nullable. The option class's member of the same
         // name is a BoolOption meta-type instead.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "wakeOnLanEnabled", typeof(bool?)); }
      }
      /// <summary>
      /// Derives from BackingInfo, while the other two backing kinds here derive from
      /// DeviceBackingInfo, so the members they inherit differ.
      /// </summary>
      public class DistributedVirtualPortBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.BackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo);
         public DistributedVirtualPortBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortConnection Port {
            // Returns a PortConnection meta-type in the Dvs namespace, so reads such as Port
            // followed by one of its members extend the path after "port".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortConnection(this._Provider, this._Path + this._Resolver + "port"); }
         }
      }
      public class DistributedVirtualPortBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public DistributedVirtualPortBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Has no members of its own. Beyond the root and GetMyType, only DeviceBackingInfo members
      /// are reachable.
      /// </summary>
      public class LegacyNetworkBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualEthernetCard.LegacyNetworkBackingInfo);
         public LegacyNetworkBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCard.LegacyNetworkBackingInfo PropertyPath {
            // Creates a new root with an empty path on every read.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCard.LegacyNetworkBackingInfo(MirroredType, ""); }
         }
      }
      public class LegacyNetworkBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public LegacyNetworkBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Network backing info adds a single Network member to DeviceBackingInfo.
      /// </summary>
      public class NetworkBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo);
         public NetworkBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Network Network {
            // The path ends in "network" and is handed to the Network meta-type. Members read from
            // it add further segments after that.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Network(this._Provider, this._Path + this._Resolver + "network"); }
         }
      }
      public class NetworkBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public NetworkBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// The only array container in this file with an indexer. The nested backing info arrays expose
   /// Length alone.
   /// </summary>
   public class VirtualEthernetCardArray : global::VmomiSupport.PropertyContainer {
      public VirtualEthernetCardArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCard this[global::Vmomi.Vm.Device.VirtualEthernetCard key] {
         // The element path is this path followed directly by QK's result for the key's Key. Any
         // card subclass instance can be passed as the key, but the result is always typed as
         // VirtualEthernetCard.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCard(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Built in the same way as the nested arrays' Length getters.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
