// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Meta-type for Vmomi.Host.PhysicalNic and host of several nested meta-types for link speed,
   /// spec, config, network hints and switch discovery data. Every getter returns either a typed
   /// leaf PropertyPath or a nested meta-type that keeps extending the same path string.
   /// </summary>
   public class PhysicalNic : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Outer MirroredType. Each nested class below declares its own field of this name, and that
      /// field is what its GetMyType returns.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.PhysicalNic);
      /// <summary>
      /// Takes (System.Type, string). Getters in other classes call it with their _Provider and an
      /// extended path.
      /// </summary>
      public PhysicalNic(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// New root instance with an empty path on every read. For example,
      /// PropertyPath.LinkSpeed.SpeedMb concatenates _Resolver "linkSpeed" _Resolver "speedMb".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic(MirroredType, ""); }
      }
      /// <summary>
      /// String leaf; from the root its path is _Resolver + "device". NetworkHint has a Device leaf
      /// with the same segment, so only the parent path tells them apart.
      /// </summary>
      public global::QuabeVia.PropertyPath Device {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "device", typeof(string)); }
      }
      /// <summary>
      /// Pci is a string leaf, not the PciDevice meta-type, so device fields cannot be chained from
      /// here.
      /// </summary>
      public global::QuabeVia.PropertyPath Pci {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "pci", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Driver {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "driver", typeof(string)); }
      }
      /// <summary>
      /// Returns the LinkSpeedDuplex meta-type, while ValidLinkSpecification below returns the
      /// array companion of the same type under a different segment.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.LinkSpeedDuplex LinkSpeed {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.LinkSpeedDuplex(this._Provider, this._Path + this._Resolver + "linkSpeed"); }
      }
      /// <summary>
      /// The segment "validLinkSpecification" is unrelated to the element type's name, since only
      /// the literal decides the path. The returned array exposes only Length.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.LinkSpeedDuplexArray ValidLinkSpecification {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.LinkSpeedDuplexArray(this._Provider, this._Path + this._Resolver + "validLinkSpecification"); }
      }
      /// <summary>
      /// Leads into Specification, whose own LinkSpeed again builds a LinkSpeedDuplex. SpeedMb is
      /// therefore reachable both as linkSpeed then speedMb and as spec, linkSpeed, speedMb.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.Specification Spec {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.Specification(this._Provider, this._Path + this._Resolver + "spec"); }
      }
      /// <summary>
      /// Non-nullable bool, whereas the later scheduler and auto-negotiation flags are bool?.
      /// </summary>
      public global::QuabeVia.PropertyPath WakeOnLanSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "wakeOnLanSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath Mac {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mac", typeof(string)); }
      }
      /// <summary>
      /// Returns the FcoeConfig meta-type declared elsewhere in this namespace. The segment is
      /// "fcoeConfiguration", not the type name.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.FcoeConfig FcoeConfiguration {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FcoeConfig(this._Provider, this._Path + this._Resolver + "fcoeConfiguration"); }
      }
      public global::QuabeVia.PropertyPath VmDirectPathGen2Supported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmDirectPathGen2Supported", typeof(bool?)); }
      }
      /// <summary>
      /// bool? here, so the value may be null, unlike WakeOnLanSupported.
      /// </summary>
      public global::QuabeVia.PropertyPath ResourcePoolSchedulerAllowed {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "resourcePoolSchedulerAllowed", typeof(bool?)); }
      }
      /// <summary>
      /// The trailing underscore is on the C# name only; the segment is
      /// "resourcePoolSchedulerDisallowedReason". The value type is QuabeVia.StringArray, a list
      /// rather than a single string.
      /// </summary>
      public global::QuabeVia.PropertyPath ResourcePoolSchedulerDisallowedReason_ {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "resourcePoolSchedulerDisallowedReason", typeof(global::QuabeVia.StringArray)); }
      }
      public global::QuabeVia.PropertyPath AutoNegotiateSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "autoNegotiateSupported", typeof(bool?)); }
      }
      /// <summary>
      /// Nested meta-type with one member, LinkSpeed, which reuses LinkSpeedDuplex.
      /// </summary>
      public class Specification : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.PhysicalNic.Specification);
         public Specification(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.Specification PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.Specification(MirroredType, ""); }
         }
         /// <summary>
         /// The same LinkSpeedDuplex meta-type as PhysicalNic.LinkSpeed, but reached under the
         /// extra "spec" step.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.LinkSpeedDuplex LinkSpeed {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.LinkSpeedDuplex(this._Provider, this._Path + this._Resolver + "linkSpeed"); }
         }
      }
      /// <summary>
      /// This array companion, like the others in this file, carries only the untyped "length" path
      /// and no element access.
      /// </summary>
      public class SpecificationArray : global::VmomiSupport.PropertyContainer {
         public SpecificationArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Config has only the root, the type hook and the constructor, so a path through it cannot
      /// go below its own segment.
      /// </summary>
      public class Config : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.PhysicalNic.Config);
         public Config(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.Config PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.Config(MirroredType, ""); }
         }
      }
      public class ConfigArray : global::VmomiSupport.PropertyContainer {
         public ConfigArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Pairs an int speed leaf with a bool duplex leaf, both non-nullable.
      /// </summary>
      public class LinkSpeedDuplex : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.PhysicalNic.LinkSpeedDuplex);
         public LinkSpeedDuplex(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.LinkSpeedDuplex PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.LinkSpeedDuplex(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath SpeedMb {
            // Segment "speedMb" with typeof(int), a 32-bit signed value type.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "speedMb", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath Duplex {
            // Duplex is bool, not bool?, matching SpeedMb's non-nullable int.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "duplex", typeof(bool)); }
         }
      }
      /// <summary>
      /// Returned by ValidLinkSpecification above; only Length can be reached through it.
      /// </summary>
      public class LinkSpeedDuplexArray : global::VmomiSupport.PropertyContainer {
         public LinkSpeedDuplexArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Nested meta-type holding its own IpNetwork and NamedNetwork classes. Subnet and Network
      /// return their array companions, while ConnectedSwitchPort and LldpInfo return the CdpInfo
      /// and LldpInfo meta-types declared later at the PhysicalNic level.
      /// </summary>
      public class NetworkHint : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.PhysicalNic.NetworkHint);
         public NetworkHint(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.NetworkHint PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.NetworkHint(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Device {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "device", typeof(string)); }
         }
         /// <summary>
         /// Returns IpNetworkArray, so from a NetworkHint path the only reachable next step is its
         /// "length".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.NetworkHint.IpNetworkArray Subnet {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.NetworkHint.IpNetworkArray(this._Provider, this._Path + this._Resolver + "subnet"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.NetworkHint.NamedNetworkArray Network {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.NetworkHint.NamedNetworkArray(this._Provider, this._Path + this._Resolver + "network"); }
         }
         /// <summary>
         /// Segment "connectedSwitchPort", but the type is CdpInfo, so CDP leaves such as DevId
         /// chain on after this step.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.CdpInfo ConnectedSwitchPort {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.CdpInfo(this._Provider, this._Path + this._Resolver + "connectedSwitchPort"); }
         }
         /// <summary>
         /// Property and class share the name LldpInfo. The segment is "lldpInfo".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.LldpInfo LldpInfo {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.LldpInfo(this._Provider, this._Path + this._Resolver + "lldpInfo"); }
         }
         /// <summary>
         /// Innermost meta-type, three classes deep. Its MirroredType names
         /// Vmomi.Host.PhysicalNic.NetworkHint.IpNetwork, matching that nesting.
         /// </summary>
         public class IpNetwork : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
            private static System.Type MirroredType = typeof(global::Vmomi.Host.PhysicalNic.NetworkHint.IpNetwork);
            public IpNetwork(System.Type pt, string pp) : base(pt, pp) {
            }
            protected override System.Type GetMyType() {
               return MirroredType;
            }
            public static global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.NetworkHint.IpNetwork PropertyPath {
               get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.NetworkHint.IpNetwork(MirroredType, ""); }
            }
            public global::QuabeVia.PropertyPath VlanId {
               // int, not int?, so unlike CdpInfo's Vlan leaf this VLAN value type admits no null.
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vlanId", typeof(int)); }
            }
            public global::QuabeVia.PropertyPath IpSubnet {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipSubnet", typeof(string)); }
            }
         }
         public class IpNetworkArray : global::VmomiSupport.PropertyContainer {
            public IpNetworkArray(System.Type pt, string pp) : base(pt, pp) {
            }
            public global::QuabeVia.PropertyPath Length {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
            }
         }
         /// <summary>
         /// Its only leaf, segment "network", has the same name as the NetworkHint getter that
         /// returns NamedNetworkArray; the two sit at different levels.
         /// </summary>
         public class NamedNetwork : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
            private static System.Type MirroredType = typeof(global::Vmomi.Host.PhysicalNic.NetworkHint.NamedNetwork);
            public NamedNetwork(System.Type pt, string pp) : base(pt, pp) {
            }
            protected override System.Type GetMyType() {
               return MirroredType;
            }
            public static global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.NetworkHint.NamedNetwork PropertyPath {
               get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.NetworkHint.NamedNetwork(MirroredType, ""); }
            }
            public global::QuabeVia.PropertyPath Network {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "network", typeof(string)); }
            }
         }
         public class NamedNetworkArray : global::VmomiSupport.PropertyContainer {
            public NamedNetworkArray(System.Type pt, string pp) : base(pt, pp) {
            }
            public global::QuabeVia.PropertyPath Length {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
            }
         }
      }
      /// <summary>
      /// Declared at PhysicalNic level beside NetworkHint, not inside it like IpNetworkArray and
      /// NamedNetworkArray.
      /// </summary>
      public class NetworkHintArray : global::VmomiSupport.PropertyContainer {
         public NetworkHintArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Meta-type with many leaves: int? counters and sizes, string identity and address fields,
      /// one bool?, and a nested DeviceCapability meta-type.
      /// </summary>
      public class CdpInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.PhysicalNic.CdpInfo);
         public CdpInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.CdpInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.CdpInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath CdpVersion {
            // CdpVersion, Timeout, Ttl and Samples are all int?, so each value may be null.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "cdpVersion", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath Timeout {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "timeout", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath Ttl {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ttl", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath Samples {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "samples", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath DevId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "devId", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Address {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "address", typeof(string)); }
         }
         /// <summary>
         /// CdpInfo.PortId and LldpInfo.PortId use the same segment "portId"; only the parent path
         /// tells them apart.
         /// </summary>
         public global::QuabeVia.PropertyPath PortId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portId", typeof(string)); }
         }
         /// <summary>
         /// The only non-leaf in CdpInfo. From a CdpInfo path P, Router's path is P + _Resolver +
         /// "deviceCapability" + _Resolver + "router".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.CdpDeviceCapability DeviceCapability {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.CdpDeviceCapability(this._Provider, this._Path + this._Resolver + "deviceCapability"); }
         }
         public global::QuabeVia.PropertyPath SoftwareVersion {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "softwareVersion", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath HardwarePlatform {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hardwarePlatform", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath IpPrefix {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipPrefix", typeof(string)); }
         }
         /// <summary>
         /// Paired with IpPrefix: the prefix text is a string, and its length is int?.
         /// </summary>
         public global::QuabeVia.PropertyPath IpPrefixLen {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipPrefixLen", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath Vlan {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vlan", typeof(int?)); }
         }
         /// <summary>
         /// FullDuplex is the single bool? leaf in CdpInfo.
         /// </summary>
         public global::QuabeVia.PropertyPath FullDuplex {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fullDuplex", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath Mtu {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mtu", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath SystemName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "systemName", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath SystemOID {
            // The segment keeps the capitalised "OID" exactly as written in the literal.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "systemOID", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath MgmtAddr {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mgmtAddr", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Location {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "location", typeof(string)); }
         }
      }
      public class CdpInfoArray : global::VmomiSupport.PropertyContainer {
         public CdpInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// All seven leaves here are non-nullable bool, unlike the nullable leaves of CdpInfo.
      /// </summary>
      public class CdpDeviceCapability : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.PhysicalNic.CdpDeviceCapability);
         public CdpDeviceCapability(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.CdpDeviceCapability PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.CdpDeviceCapability(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Router {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "router", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath TransparentBridge {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "transparentBridge", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath SourceRouteBridge {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sourceRouteBridge", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath NetworkSwitch {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "networkSwitch", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath Host {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "host", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath IgmpEnabled {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "igmpEnabled", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath Repeater {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "repeater", typeof(bool)); }
         }
      }
      public class CdpDeviceCapabilityArray : global::VmomiSupport.PropertyContainer {
         public CdpDeviceCapabilityArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Mixes string leaves and an int leaf with a KeyAnyValueArray member for the parameter list.
      /// </summary>
      public class LldpInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.PhysicalNic.LldpInfo);
         public LldpInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.LldpInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.LldpInfo(MirroredType, ""); }
         }
         /// <summary>
         /// ChassisId and PortId are string leaves; TimeToLive below is a non-nullable int.
         /// </summary>
         public global::QuabeVia.PropertyPath ChassisId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "chassisId", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath PortId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portId", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath TimeToLive {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "timeToLive", typeof(int)); }
         }
         /// <summary>
         /// Returns the KeyAnyValueArray meta-type from the Vmomi namespace, one level above Host.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray Parameter {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray(this._Provider, this._Path + this._Resolver + "parameter"); }
         }
      }
      public class LldpInfoArray : global::VmomiSupport.PropertyContainer {
         public LldpInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Namespace-level array companion for PhysicalNic; Length is its only path.
   /// </summary>
   public class PhysicalNicArray : global::VmomiSupport.PropertyContainer {
      public PhysicalNicArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
