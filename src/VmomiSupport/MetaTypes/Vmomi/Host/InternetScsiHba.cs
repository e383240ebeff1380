// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Builds paths into an iSCSI host bus adapter. Deriving from HostBusAdapter provides Key,
   /// Device, Model and Pci; this class adds discovery, authentication, digest and IP records,
   /// advanced options, target lists, speeds and status. Nested meta types are reused between the
   /// adapter and its targets, so their suffixes match.
   /// </summary>
   public class InternetScsiHba : global::VmomiSupport.MetaTypes.Vmomi.Host.HostBusAdapter {
      /// <summary>
      /// Private to this class, so it is separate from HostBusAdapter's field of the same name; the
      /// override below returns this one.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.InternetScsiHba);
      public InternetScsiHba(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         // Virtual dispatch ensures that code holding this object as a HostBusAdapter still gets
         // the iSCSI mirrored type.
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba PropertyPath {
         // This static member hides the base one, so InternetScsiHba.PropertyPath returns an
         // InternetScsiHba root whose iSCSI getters are available.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath IsSoftwareBased {
         // The declared value types differ within this class: IsSoftwareBased is plain bool, while
         // CanBeDisabled below is bool?. Code reading values should expect the declared type.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "isSoftwareBased", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath CanBeDisabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "canBeDisabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath NetworkBindingSupport {
         // The value type is a nullable enum, NetworkBindingSupportType, nested in the mirrored
         // InternetScsiHba type.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "networkBindingSupport", typeof(global::Vmomi.Host.InternetScsiHba.NetworkBindingSupportType?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DiscoveryCapabilities DiscoveryCapabilities_ {
         // This getter and the five similar ones after it carry a trailing underscore. C# does not
         // allow a member to share its name with a nested type in the same class. The appended
         // strings have no underscore.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DiscoveryCapabilities(this._Provider, this._Path + this._Resolver + "discoveryCapabilities"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DiscoveryProperties DiscoveryProperties_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DiscoveryProperties(this._Provider, this._Path + this._Resolver + "discoveryProperties"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.AuthenticationCapabilities AuthenticationCapabilities_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.AuthenticationCapabilities(this._Provider, this._Path + this._Resolver + "authenticationCapabilities"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.AuthenticationProperties AuthenticationProperties_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.AuthenticationProperties(this._Provider, this._Path + this._Resolver + "authenticationProperties"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DigestCapabilities DigestCapabilities_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DigestCapabilities(this._Provider, this._Path + this._Resolver + "digestCapabilities"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DigestProperties DigestProperties_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DigestProperties(this._Provider, this._Path + this._Resolver + "digestProperties"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.IPCapabilities IpCapabilities {
         // IpCapabilities and the nested IPCapabilities class differ only in letter case, which C#
         // treats as different names, so no underscore is needed.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.IPCapabilities(this._Provider, this._Path + this._Resolver + "ipCapabilities"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.IPProperties IpProperties {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.IPProperties(this._Provider, this._Path + this._Resolver + "ipProperties"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Option.OptionDefArray SupportedAdvancedOptions {
         // Option definitions use the shared Option.OptionDefArray, while current values use
         // ParamValueArray. That array can select one value by key, and its elements add
         // IsInherited.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionDefArray(this._Provider, this._Path + this._Resolver + "supportedAdvancedOptions"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.ParamValueArray AdvancedOptions {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.ParamValueArray(this._Provider, this._Path + this._Resolver + "advancedOptions"); }
      }
      public global::QuabeVia.PropertyPath IScsiName {
         // The appended string keeps the lower-case leading "i"; only the C# property name
         // capitalizes it.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "iScsiName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath IScsiAlias {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "iScsiAlias", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.SendTargetArray ConfiguredSendTarget {
         // Returns SendTargetArray, which offers only Length. To reach a single send target's
         // members, start from SendTarget.PropertyPath.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.SendTargetArray(this._Provider, this._Path + this._Resolver + "configuredSendTarget"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.StaticTargetArray ConfiguredStaticTarget {
         // Likewise for static targets: the array addresses only its length.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.StaticTargetArray(this._Provider, this._Path + this._Resolver + "configuredStaticTarget"); }
      }
      public global::QuabeVia.PropertyPath CurrentSpeedMb {
         // Speeds are typed int?, as is MaxSpeedMb below.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "currentSpeedMb", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath MaxSpeedMb {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "maxSpeedMb", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath Status {
         // Status is typed string here, unlike HardwareElementInfo.Status, which is a nested
         // ElementDescription record.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "status", typeof(string)); }
      }
      /// <summary>
      /// Flags saying which CHAP settings can be changed. ChapAuthSettable is plain bool; the other
      /// three are bool?.
      /// </summary>
      public class AuthenticationCapabilities : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.InternetScsiHba.AuthenticationCapabilities);
         public AuthenticationCapabilities(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.AuthenticationCapabilities PropertyPath {
            // The root for this nested record. It is independent of any adapter, so paths from it
            // begin at the record itself.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.AuthenticationCapabilities(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath ChapAuthSettable {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "chapAuthSettable", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath MutualChapSettable {
            // bool?, like TargetChapSettable and TargetMutualChapSettable below.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mutualChapSettable", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath TargetChapSettable {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "targetChapSettable", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath TargetMutualChapSettable {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "targetMutualChapSettable", typeof(bool?)); }
         }
      }
      /// <summary>
      /// Arrays of the capability and property records expose only Length, and none of them has an
      /// indexer.
      /// </summary>
      public class AuthenticationCapabilitiesArray : global::VmomiSupport.PropertyContainer {
         public AuthenticationCapabilitiesArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// CHAP settings: names, secrets and authentication types as strings, an enabled flag, and
      /// bool? inherited flags. SendTarget and StaticTarget reuse this meta type, so their paths
      /// end in the same member names.
      /// </summary>
      public class AuthenticationProperties : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.InternetScsiHba.AuthenticationProperties);
         public AuthenticationProperties(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.AuthenticationProperties PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.AuthenticationProperties(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath ChapAuthEnabled {
            // Plain bool, while the two Inherited flags are bool?.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "chapAuthEnabled", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath ChapName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "chapName", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath ChapSecret {
            // Only a path to this member is built; the object holds no value.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "chapSecret", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath ChapAuthenticationType {
            // Typed string, as is the mutual counterpart below.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "chapAuthenticationType", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath ChapInherited {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "chapInherited", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath MutualChapName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mutualChapName", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath MutualChapSecret {
            // Mirrors ChapSecret for the mutual direction; the same rule applies that only the
            // path is built.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mutualChapSecret", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath MutualChapAuthenticationType {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mutualChapAuthenticationType", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath MutualChapInherited {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mutualChapInherited", typeof(bool?)); }
         }
      }
      public class AuthenticationPropertiesArray : global::VmomiSupport.PropertyContainer {
         public AuthenticationPropertiesArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Which digest settings can be changed; both flags are bool?.
      /// </summary>
      public class DigestCapabilities : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.InternetScsiHba.DigestCapabilities);
         public DigestCapabilities(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DigestCapabilities PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DigestCapabilities(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath HeaderDigestSettable {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "headerDigestSettable", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath DataDigestSettable {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dataDigestSettable", typeof(bool?)); }
         }
      }
      /// <summary>
      /// Only Length is offered.
      /// </summary>
      public class DigestCapabilitiesArray : global::VmomiSupport.PropertyContainer {
         public DigestCapabilitiesArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Digest settings: type strings for header and data, each paired with a bool? inherited
      /// flag. SendTarget and StaticTarget reuse this record too.
      /// </summary>
      public class DigestProperties : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.InternetScsiHba.DigestProperties);
         public DigestProperties(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DigestProperties PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DigestProperties(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath HeaderDigestType {
            // Typed as string rather than an enum.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "headerDigestType", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath HeaderDigestInherited {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "headerDigestInherited", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath DataDigestType {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dataDigestType", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath DataDigestInherited {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dataDigestInherited", typeof(bool?)); }
         }
      }
      public class DigestPropertiesArray : global::VmomiSupport.PropertyContainer {
         public DigestPropertiesArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Defines no member getters of its own, so paths can reach the whole "discoveryCapabilities"
      /// record but nothing inside it.
      /// </summary>
      public class DiscoveryCapabilities : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.InternetScsiHba.DiscoveryCapabilities);
         public DiscoveryCapabilities(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DiscoveryCapabilities PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DiscoveryCapabilities(MirroredType, ""); }
         }
      }
      public class DiscoveryCapabilitiesArray : global::VmomiSupport.PropertyContainer {
         public DiscoveryCapabilitiesArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Four discovery switches, all plain bool with no nullable ones.
      /// </summary>
      public class DiscoveryProperties : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.InternetScsiHba.DiscoveryProperties);
         public DiscoveryProperties(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DiscoveryProperties PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DiscoveryProperties(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath ISnsDiscoveryEnabled {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "iSnsDiscoveryEnabled", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath SlpDiscoveryEnabled {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "slpDiscoveryEnabled", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath StaticTargetDiscoveryEnabled {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "staticTargetDiscoveryEnabled", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath SendTargetsDiscoveryEnabled {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sendTargetsDiscoveryEnabled", typeof(bool)); }
         }
      }
      public class DiscoveryPropertiesArray : global::VmomiSupport.PropertyContainer {
         public DiscoveryPropertiesArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Which IP settings can be changed. The first four members and
      /// PrimaryDnsServerAddressSettable are plain bool; the rest are bool?.
      /// </summary>
      public class IPCapabilities : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.InternetScsiHba.IPCapabilities);
         public IPCapabilities(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.IPCapabilities PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.IPCapabilities(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath AlternateDnsServerAddressSettable {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "alternateDnsServerAddressSettable", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath AddressSettable {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "addressSettable", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath DefaultGatewaySettable {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultGatewaySettable", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath SubnetMaskSettable {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "subnetMaskSettable", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath ArpRedirectSettable {
            // From here on the flags are nullable, except the last one.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "arpRedirectSettable", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath HostNameAsTargetAddress {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hostNameAsTargetAddress", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath Ipv6Supported {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipv6Supported", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath MtuSettable {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mtuSettable", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath NameAliasSettable {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "nameAliasSettable", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath PrimaryDnsServerAddressSettable {
            // Plain bool despite following the nullable members.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "primaryDnsServerAddressSettable", typeof(bool)); }
         }
      }
      public class IPCapabilitiesArray : global::VmomiSupport.PropertyContainer {
         public IPCapabilitiesArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The adapter's IP configuration: IPv4 and IPv6 addresses, masks and gateways as strings, a
      /// bool DHCP flag, and nullable ARP redirect, MTU and jumbo frame settings.
      /// </summary>
      public class IPProperties : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.InternetScsiHba.IPProperties);
         public IPProperties(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.IPProperties PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.IPProperties(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Mac {
            // Typed string, like every address, mask and gateway member below.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mac", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Address {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "address", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath DhcpConfigurationEnabled {
            // DhcpConfigurationEnabled is the only plain bool in this record.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dhcpConfigurationEnabled", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath SubnetMask {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "subnetMask", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath DefaultGateway {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultGateway", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath PrimaryDnsServerAddress {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "primaryDnsServerAddress", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath AlternateDnsServerAddress {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "alternateDnsServerAddress", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Ipv6Address {
            // IPv6 members are separate strings, not a nested record, so each is addressed
            // directly.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipv6Address", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Ipv6SubnetMask {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipv6SubnetMask", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Ipv6DefaultGateway {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipv6DefaultGateway", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath ArpRedirectEnabled {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "arpRedirectEnabled", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath Mtu {
            // The MTU is typed int?.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mtu", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath JumboFramesEnabled {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "jumboFramesEnabled", typeof(bool?)); }
         }
      }
      /// <summary>
      /// Only Length is offered.
      /// </summary>
      public class IPPropertiesArray : global::VmomiSupport.PropertyContainer {
         public IPPropertiesArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Derives from the Option.OptionValue meta type. ParamValue paths therefore also expose
      /// OptionValue's members, and this class adds IsInherited.
      /// </summary>
      public class ParamValue : global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValue {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.InternetScsiHba.ParamValue);
         public ParamValue(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// A ParamValue root, so the inherited option members and IsInherited can both be chained
         /// from it.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.ParamValue PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.ParamValue(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath IsInherited {
            // IsInherited is typed bool?.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "isInherited", typeof(bool?)); }
         }
      }
      /// <summary>
      /// The one array type in this class that can select an element.
      /// </summary>
      public class ParamValueArray : global::VmomiSupport.PropertyContainer {
         public ParamValueArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.ParamValue this[global::Vmomi.Host.InternetScsiHba.ParamValue key] {
            // Picks one option by key.Key, appending QK's result to _Path without _Resolver. A
            // null key throws NullReferenceException when .Key is read, before QK runs.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.ParamValue(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// A send target: address and port, its own authentication and digest settings, supported and
      /// current advanced options, and a parent string. Member names here carry no underscore
      /// because SendTarget nests no classes with those names.
      /// </summary>
      public class SendTarget : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.InternetScsiHba.SendTarget);
         public SendTarget(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.SendTarget PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.SendTarget(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Address {
            // Address is a string, and Port is int? below.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "address", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Port {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "port", typeof(int?)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.AuthenticationProperties AuthenticationProperties {
            // Same AuthenticationProperties meta type as the adapter's AuthenticationProperties_;
            // only the prefix in _Path differs.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.AuthenticationProperties(this._Provider, this._Path + this._Resolver + "authenticationProperties"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DigestProperties DigestProperties {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DigestProperties(this._Provider, this._Path + this._Resolver + "digestProperties"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Option.OptionDefArray SupportedAdvancedOptions {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionDefArray(this._Provider, this._Path + this._Resolver + "supportedAdvancedOptions"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.ParamValueArray AdvancedOptions {
            // The same ParamValueArray as the adapter's AdvancedOptions, so a single target option
            // can also be selected by key.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.ParamValueArray(this._Provider, this._Path + this._Resolver + "advancedOptions"); }
         }
         public global::QuabeVia.PropertyPath Parent {
            // Parent is typed string, not a nested meta type, so the path ends here.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "parent", typeof(string)); }
         }
      }
      /// <summary>
      /// Send target list; only Length is addressable.
      /// </summary>
      public class SendTargetArray : global::VmomiSupport.PropertyContainer {
         public SendTargetArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// A static target: the same members as SendTarget plus IScsiName, with each shared member
      /// appending the same string as in SendTarget.
      /// </summary>
      public class StaticTarget : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.InternetScsiHba.StaticTarget);
         public StaticTarget(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.StaticTarget PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.StaticTarget(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Address {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "address", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Port {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "port", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath IScsiName {
            // The appended string keeps the lower-case leading "i", as on the adapter.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "iScsiName", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.AuthenticationProperties AuthenticationProperties {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.AuthenticationProperties(this._Provider, this._Path + this._Resolver + "authenticationProperties"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DigestProperties DigestProperties {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.DigestProperties(this._Provider, this._Path + this._Resolver + "digestProperties"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Option.OptionDefArray SupportedAdvancedOptions {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionDefArray(this._Provider, this._Path + this._Resolver + "supportedAdvancedOptions"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.ParamValueArray AdvancedOptions {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.ParamValueArray(this._Provider, this._Path + this._Resolver + "advancedOptions"); }
         }
         public global::QuabeVia.PropertyPath Parent {
            // A string, as in SendTarget.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "parent", typeof(string)); }
         }
      }
      /// <summary>
      /// Static target list; only Length is addressable.
      /// </summary>
      public class StaticTargetArray : global::VmomiSupport.PropertyContainer {
         public StaticTargetArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Groups static and send target lists. Its getters append "staticTargets" and "sendTargets",
      /// not the "configured..." names used on the adapter.
      /// </summary>
      public class TargetSet : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.InternetScsiHba.TargetSet);
         public TargetSet(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.TargetSet PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.TargetSet(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.StaticTargetArray StaticTargets {
            // Returns the same StaticTargetArray type as the adapter's ConfiguredStaticTarget, so
            // only Length follows.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.StaticTargetArray(this._Provider, this._Path + this._Resolver + "staticTargets"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.SendTargetArray SendTargets {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba.SendTargetArray(this._Provider, this._Path + this._Resolver + "sendTargets"); }
         }
      }
      /// <summary>
      /// Only Length is offered.
      /// </summary>
      public class TargetSetArray : global::VmomiSupport.PropertyContainer {
         public TargetSetArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// List of iSCSI adapters that can select one element by key.
   /// </summary>
   public class InternetScsiHbaArray : global::VmomiSupport.PropertyContainer {
      public InternetScsiHbaArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba this[global::Vmomi.Host.InternetScsiHba key] {
         // Uses key.Key as HostBusAdapterArray does, with QK's result appended directly to _Path.
         // A null key throws NullReferenceException before QK is called.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiHba(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
