// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Dvs {
   /// <summary>
   /// Extends the switch wrapper with this switch type's own data. The nested types cover config
   /// info and spec, feature flags, pvlan and vspan entries, vlan and policy settings and ipfix
   /// config, and each is paired with an array wrapper exposing Length. Every getter appends
   /// _Resolver and a wire name to _Path and returns a new node, so chains such as
   /// ConfigInfo.PropertyPath.IpfixConfig.CollectorPort build "ipfixConfig" then "collectorPort",
   /// each after its node's _Resolver.
   /// </summary>
   public class EvtetoDistributedVirtualSwitch : global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch {
      /// <summary>
      /// Hides the base switch wrapper's type for this class, so GetMyType and the root below
      /// report the Evteto switch type.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch);
      public EvtetoDistributedVirtualSwitch(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch(MirroredType, ""); }
      }
      /// <summary>
      /// Derives from the base ConfigInfo wrapper, so the base members stay reachable from the same
      /// node next to the ones added here.
      /// </summary>
      public class ConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.ConfigInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo);
         public ConfigInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo(MirroredType, ""); }
         }
         /// <summary>
         /// VspanSessionArray is the only nested array with an indexer, so sessions reached through
         /// this step can be addressed one at a time.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSessionArray VspanSession {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSessionArray(this._Provider, this._Path + this._Resolver + "vspanSession"); }
         }
         /// <summary>
         /// The wire name is "pvlanConfig" but the node is an array of map entries; it exposes only
         /// Length, so the entry fields are reached from a PvlanMapEntry root or through
         /// PvlanConfigSpec.PvlanEntry.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntryArray PvlanConfig {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntryArray(this._Provider, this._Path + this._Resolver + "pvlanConfig"); }
         }
         /// <summary>
         /// Recorded as plain int, while several optional numbers elsewhere in this switch record
         /// int?.
         /// </summary>
         public global::QuabeVia.PropertyPath MaxMtu {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "maxMtu", typeof(int)); }
         }
         /// <summary>
         /// ConfigSpec below returns the same wrapper type under the same wire name "ipfixConfig",
         /// so one set of ipfix paths fits both the info and the spec.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.IpfixConfig IpfixConfig {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.IpfixConfig(this._Provider, this._Path + this._Resolver + "ipfixConfig"); }
         }
         public global::QuabeVia.PropertyPath SwitchIpAddress {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "switchIpAddress", typeof(string)); }
         }
      }
      public class ConfigInfoArray : global::VmomiSupport.PropertyContainer {
         public ConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Parallels ConfigInfo but carries change lists: pvlanConfigSpec and vspanConfigSpec in
      /// place of pvlanConfig and vspanSession, while IpfixConfig and SwitchIpAddress keep the same
      /// wire names in both.
      /// </summary>
      public class ConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.ConfigSpec {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigSpec);
         public ConfigSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigSpec(MirroredType, ""); }
         }
         /// <summary>
         /// Returns an array of PvlanConfigSpec, each of which pairs one map entry with an
         /// operation string.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpecArray PvlanConfigSpec {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpecArray(this._Provider, this._Path + this._Resolver + "pvlanConfigSpec"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanConfigSpecArray VspanConfigSpec {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanConfigSpecArray(this._Provider, this._Path + this._Resolver + "vspanConfigSpec"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.IpfixConfig IpfixConfig {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.IpfixConfig(this._Provider, this._Path + this._Resolver + "ipfixConfig"); }
         }
         public global::QuabeVia.PropertyPath SwitchIpAddress {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "switchIpAddress", typeof(string)); }
         }
      }
      public class ConfigSpecArray : global::VmomiSupport.PropertyContainer {
         public ConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Extends the base capability wrapper; all three flags here record bool?, so each value can
      /// be absent as well as true or false.
      /// </summary>
      public class FeatureCapability : global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.FeatureCapability {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FeatureCapability);
         public FeatureCapability(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FeatureCapability PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FeatureCapability(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath VspanSupported {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vspanSupported", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath LldpSupported {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "lldpSupported", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath IpfixSupported {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipfixSupported", typeof(bool?)); }
         }
      }
      public class FeatureCapabilityArray : global::VmomiSupport.PropertyContainer {
         public FeatureCapabilityArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// One change to the pvlan map: PvlanEntry names the entry and Operation names what to do
      /// with it.
      /// </summary>
      public class PvlanConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpec);
         public PvlanConfigSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpec(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry PvlanEntry {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry(this._Provider, this._Path + this._Resolver + "pvlanEntry"); }
         }
         /// <summary>
         /// Recorded as a free string; no set of allowed operations is enforced at this level.
         /// </summary>
         public global::QuabeVia.PropertyPath Operation {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "operation", typeof(string)); }
         }
      }
      public class PvlanConfigSpecArray : global::VmomiSupport.PropertyContainer {
         public PvlanConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Names one pvlan mapping through two int ids and a string type.
      /// </summary>
      public class PvlanMapEntry : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry);
         public PvlanMapEntry(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry(MirroredType, ""); }
         }
         /// <summary>
         /// Both ids record plain int, so neither is modelled as optional.
         /// </summary>
         public global::QuabeVia.PropertyPath PrimaryVlanId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "primaryVlanId", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath SecondaryVlanId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "secondaryVlanId", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath PvlanType {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "pvlanType", typeof(string)); }
         }
      }
      public class PvlanMapEntryArray : global::VmomiSupport.PropertyContainer {
         public PvlanMapEntryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Same shape as PvlanConfigSpec, an item plus an Operation string, with a VspanSession as
      /// the item.
      /// </summary>
      public class VspanConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanConfigSpec);
         public VspanConfigSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanConfigSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanConfigSpec(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession VspanSession {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession(this._Provider, this._Path + this._Resolver + "vspanSession"); }
         }
         public global::QuabeVia.PropertyPath Operation {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "operation", typeof(string)); }
         }
      }
      public class VspanConfigSpecArray : global::VmomiSupport.PropertyContainer {
         public VspanConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Names a vspan session. Key is the member VspanSessionArray uses to address a session,
      /// while the three port members share the VspanPorts wrapper and differ only in wire name.
      /// </summary>
      public class VspanSession : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession);
         public VspanSession(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession(MirroredType, ""); }
         }
         /// <summary>
         /// Its value becomes the index into VspanSessionArray, so two sessions with the same Key
         /// map to the same element path.
         /// </summary>
         public global::QuabeVia.PropertyPath Key {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Enabled {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool)); }
         }
         /// <summary>
         /// The transmitted, received and destination members all return VspanPorts, so PortKey and
         /// UplinkPortName can be chained after any of the three.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts SourcePortTransmitted {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts(this._Provider, this._Path + this._Resolver + "sourcePortTransmitted"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts SourcePortReceived {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts(this._Provider, this._Path + this._Resolver + "sourcePortReceived"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts DestinationPort {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts(this._Provider, this._Path + this._Resolver + "destinationPort"); }
         }
         /// <summary>
         /// Records int?, so the encapsulation id can be absent; StripOriginalVlan just after
         /// records a plain bool.
         /// </summary>
         public global::QuabeVia.PropertyPath EncapsulationVlanId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "encapsulationVlanId", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath StripOriginalVlan {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "stripOriginalVlan", typeof(bool)); }
         }
         /// <summary>
         /// Optional like EncapsulationVlanId, recorded as int?.
         /// </summary>
         public global::QuabeVia.PropertyPath MirroredPacketLength {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mirroredPacketLength", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath NormalTrafficAllowed {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "normalTrafficAllowed", typeof(bool)); }
         }
      }
      public class VspanSessionArray : global::VmomiSupport.PropertyContainer {
         public VspanSessionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Builds the element path from key.Key, not from the whole key object as the switch array
         /// at the end of this file does; a null key throws NullReferenceException before QK is
         /// reached. As with the other indexers, no _Resolver is inserted between _Path and the
         /// element step.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession this[global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession key] {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Both members record StringArray, so each names a whole list of port keys or uplink names
      /// and not a single entry.
      /// </summary>
      public class VspanPorts : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts);
         public VspanPorts(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath PortKey {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portKey", typeof(global::QuabeVia.StringArray)); }
         }
         public global::QuabeVia.PropertyPath UplinkPortName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uplinkPortName", typeof(global::QuabeVia.StringArray)); }
         }
      }
      public class VspanPortsArray : global::VmomiSupport.PropertyContainer {
         public VspanPortsArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Base of the three vlan kinds below. It adds no members of its own beyond the inherited
      /// policy wrapper, so a node of this type can't reach any vlan id.
      /// </summary>
      public class VlanSpec : global::VmomiSupport.MetaTypes.Vmomi.InheritablePolicy {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec);
         public VlanSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec(MirroredType, ""); }
         }
      }
      public class VlanSpecArray : global::VmomiSupport.PropertyContainer {
         public VlanSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Single-id vlan; VlanId records a plain int.
      /// </summary>
      public class VlanIdSpec : global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanIdSpec);
         public VlanIdSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanIdSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanIdSpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath VlanId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vlanId", typeof(int)); }
         }
      }
      public class VlanIdSpecArray : global::VmomiSupport.PropertyContainer {
         public VlanIdSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Pvlan kind; its one member is a single int id under the wire name "pvlanId".
      /// </summary>
      public class PvlanSpec : global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanSpec);
         public PvlanSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanSpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath PvlanId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "pvlanId", typeof(int)); }
         }
      }
      public class PvlanSpecArray : global::VmomiSupport.PropertyContainer {
         public PvlanSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Trunk kind; it reuses the wire name "vlanId" but as a range array.
      /// </summary>
      public class TrunkVlanSpec : global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.TrunkVlanSpec);
         public TrunkVlanSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.TrunkVlanSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.TrunkVlanSpec(MirroredType, ""); }
         }
         /// <summary>
         /// Unlike VlanIdSpec.VlanId, which is an int leaf, this returns a NumericRangeArray
         /// wrapper, so the same wire name "vlanId" has a different shape depending on the vlan
         /// kind.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.NumericRangeArray VlanId {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.NumericRangeArray(this._Provider, this._Path + this._Resolver + "vlanId"); }
         }
      }
      public class TrunkVlanSpecArray : global::VmomiSupport.PropertyContainer {
         public TrunkVlanSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Extends the port Setting wrapper with this switch's per-port policies: vlan, security,
      /// uplink teaming and an ipfix flag.
      /// </summary>
      public class EvtetoPortConfigPolicy : global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.Setting {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy);
         public EvtetoPortConfigPolicy(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy(MirroredType, ""); }
         }
         /// <summary>
         /// Always returns the base VlanSpec wrapper, so VlanId and PvlanId are not reachable from
         /// this step; paths to them have to start from a VlanIdSpec, PvlanSpec or TrunkVlanSpec
         /// root.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec Vlan {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec(this._Provider, this._Path + this._Resolver + "vlan"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.SecurityPolicy SecurityPolicy {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.SecurityPolicy(this._Provider, this._Path + this._Resolver + "securityPolicy"); }
         }
         /// <summary>
         /// The property is UplinkTeamingPolicy while the wire name is "uplinkTeamingPolicy" and
         /// the type is UplinkPortTeamingPolicy, so the three names don't line up.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortTeamingPolicy UplinkTeamingPolicy {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortTeamingPolicy(this._Provider, this._Path + this._Resolver + "uplinkTeamingPolicy"); }
         }
         /// <summary>
         /// A BoolPolicy wrapper and not a bool leaf, so the policy's own members can be chained
         /// after "ipfixEnabled".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy IpfixEnabled {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy(this._Provider, this._Path + this._Resolver + "ipfixEnabled"); }
         }
      }
      public class EvtetoPortConfigPolicyArray : global::VmomiSupport.PropertyContainer {
         public EvtetoPortConfigPolicyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Three inheritable bool policies; each getter returns a BoolPolicy wrapper under its own
      /// wire name.
      /// </summary>
      public class SecurityPolicy : global::VmomiSupport.MetaTypes.Vmomi.InheritablePolicy {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.SecurityPolicy);
         public SecurityPolicy(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.SecurityPolicy PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.SecurityPolicy(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy AllowPromiscuous {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy(this._Provider, this._Path + this._Resolver + "allowPromiscuous"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy MacChanges {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy(this._Provider, this._Path + this._Resolver + "macChanges"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy ForgedTransmits {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy(this._Provider, this._Path + this._Resolver + "forgedTransmits"); }
         }
      }
      public class SecurityPolicyArray : global::VmomiSupport.PropertyContainer {
         public SecurityPolicyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Groups the teaming settings. Policy and the two flags are simple policy wrappers, while
      /// FailureCriteria and UplinkPortOrder lead into the nested types below.
      /// </summary>
      public class UplinkPortTeamingPolicy : global::VmomiSupport.MetaTypes.Vmomi.InheritablePolicy {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortTeamingPolicy);
         public UplinkPortTeamingPolicy(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortTeamingPolicy PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortTeamingPolicy(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.StringPolicy Policy {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.StringPolicy(this._Provider, this._Path + this._Resolver + "policy"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy NotifySwitches {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy(this._Provider, this._Path + this._Resolver + "notifySwitches"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy RollingOrder {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy(this._Provider, this._Path + this._Resolver + "rollingOrder"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FailureCriteria FailureCriteria {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FailureCriteria(this._Provider, this._Path + this._Resolver + "failureCriteria"); }
         }
         /// <summary>
         /// The wire name "uplinkPortOrder" names an UplinkPortOrderPolicy node, whose two members
         /// are active and standby name lists.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortOrderPolicy UplinkPortOrder {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortOrderPolicy(this._Provider, this._Path + this._Resolver + "uplinkPortOrder"); }
         }
      }
      public class UplinkPortTeamingPolicyArray : global::VmomiSupport.PropertyContainer {
         public UplinkPortTeamingPolicyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Holds a single inherited bool policy, reached under "checkBeacon".
      /// </summary>
      public class FailureCriteria : global::VmomiSupport.MetaTypes.Vmomi.InheritablePolicy {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FailureCriteria);
         public FailureCriteria(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FailureCriteria PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FailureCriteria(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy CheckBeacon {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy(this._Provider, this._Path + this._Resolver + "checkBeacon"); }
         }
      }
      public class FailureCriteriaArray : global::VmomiSupport.PropertyContainer {
         public FailureCriteriaArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Orders uplinks as two lists; both members record StringArray.
      /// </summary>
      public class UplinkPortOrderPolicy : global::VmomiSupport.MetaTypes.Vmomi.InheritablePolicy {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortOrderPolicy);
         public UplinkPortOrderPolicy(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortOrderPolicy PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortOrderPolicy(MirroredType, ""); }
         }
         /// <summary>
         /// Active and standby are separate paths, so reading one list never includes the other.
         /// </summary>
         public global::QuabeVia.PropertyPath ActiveUplinkPort {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "activeUplinkPort", typeof(global::QuabeVia.StringArray)); }
         }
         public global::QuabeVia.PropertyPath StandbyUplinkPort {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "standbyUplinkPort", typeof(global::QuabeVia.StringArray)); }
         }
      }
      public class UplinkPortOrderPolicyArray : global::VmomiSupport.PropertyContainer {
         public UplinkPortOrderPolicyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Note the type name's capital T; it extends the portgroup policy wrapper with override
      /// flags.
      /// </summary>
      public class EvteToPortgroupPolicy : global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupPolicy {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy);
         public EvteToPortgroupPolicy(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy(MirroredType, ""); }
         }
         /// <summary>
         /// The first three override flags record bool, while IpfixOverrideAllowed at the end
         /// records bool?, so only the ipfix flag can be absent.
         /// </summary>
         public global::QuabeVia.PropertyPath VlanOverrideAllowed {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vlanOverrideAllowed", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath UplinkTeamingOverrideAllowed {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uplinkTeamingOverrideAllowed", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath SecurityPolicyOverrideAllowed {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "securityPolicyOverrideAllowed", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath IpfixOverrideAllowed {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipfixOverrideAllowed", typeof(bool?)); }
         }
      }
      public class EvteToPortgroupPolicyArray : global::VmomiSupport.PropertyContainer {
         public EvteToPortgroupPolicyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Ipfix settings shared by ConfigInfo and ConfigSpec through the wire name "ipfixConfig".
      /// </summary>
      public class IpfixConfig : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.IpfixConfig);
         public IpfixConfig(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.IpfixConfig PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch.IpfixConfig(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath CollectorIpAddress {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "collectorIpAddress", typeof(string)); }
         }
         /// <summary>
         /// CollectorPort and SamplingRate record int? and can be absent, whereas the two flow
         /// timeouts record plain int.
         /// </summary>
         public global::QuabeVia.PropertyPath CollectorPort {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "collectorPort", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath ActiveFlowTimeout {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "activeFlowTimeout", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath IdleFlowTimeout {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "idleFlowTimeout", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath SamplingRate {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "samplingRate", typeof(int?)); }
         }
         /// <summary>
         /// Recorded as plain bool, like the non-nullable flags elsewhere in this switch.
         /// </summary>
         public global::QuabeVia.PropertyPath InternalFlowsOnly {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "internalFlowsOnly", typeof(bool)); }
         }
      }
      public class IpfixConfigArray : global::VmomiSupport.PropertyContainer {
         public IpfixConfigArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array of the switch itself; unlike the other arrays of this type it has an indexer.
   /// </summary>
   public class EvtetoDistributedVirtualSwitchArray : global::VmomiSupport.PropertyContainer {
      public EvtetoDistributedVirtualSwitchArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Passes the whole key object to QK, whereas VspanSessionArray passes key.Key; the element
      /// path is _Path followed directly by QK's result, with no _Resolver in between.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch this[global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.EvtetoDistributedVirtualSwitch(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
