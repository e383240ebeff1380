// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Dvs {
   /// <summary>
   /// Type node for a distributed virtual port. Each getter returns a new node built from this
   /// node's provider and from its path plus the resolver plus the member's wire name. Chained
   /// getters therefore spell out a nested property path without reading any port data.
   /// </summary>
   public class DistributedVirtualPort : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// GetMyType reads this field. Each nested class below declares its own MirroredType, which
      /// hides this one inside that class, so every nested node reports its own Vmomi type and not
      /// the port's.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualPort);
      /// <summary>
      /// Both arguments go to the base unchanged. Every getter passes this node's _Provider on to
      /// the node it builds, so one provider runs through a whole chain of nodes.
      /// </summary>
      public DistributedVirtualPort(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Reports the Vmomi type this node stands for, not the node class itself; every nested class
      /// overrides this in the same way with its own field.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root of a chain. The path is empty, so the first member's path begins with the resolver
      /// itself; for example, PropertyPath.Key yields _Resolver + "key". A new root object is built
      /// on every read, so no roots are shared between callers.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort(MirroredType, ""); }
      }
      /// <summary>
      /// Leaf path carrying string as its value type. For a node at path p with resolver r this
      /// gives p + r + "key".
      /// </summary>
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      /// <summary>
      /// Returns a typed node rather than a leaf so the chain can go deeper. Config.Setting gives p
      /// + r + "config" + r + "setting", and the resolver is inserted again at each level.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.ConfigInfo Config {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.ConfigInfo(this._Provider, this._Path + this._Resolver + "config"); }
      }
      /// <summary>
      /// Leaf for the wire member "dvsUuid", carrying string like the other identifier leaves here.
      /// </summary>
      public global::QuabeVia.PropertyPath DvsUuid {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dvsUuid", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath PortgroupKey {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portgroupKey", typeof(string)); }
      }
      /// <summary>
      /// Crosses into the HostSystem node type, so chaining after ProxyHost continues with that
      /// type's members under p + r + "proxyHost".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystem ProxyHost {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "proxyHost"); }
      }
      /// <summary>
      /// Crosses into the PortConnectee node in this namespace; its members hang below p + r +
      /// "connectee".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortConnectee Connectee {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortConnectee(this._Provider, this._Path + this._Resolver + "connectee"); }
      }
      /// <summary>
      /// Named State_ because C# does not let a member share its name with the nested State class
      /// declared in this type. The wire name stays "state".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.State State_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.State(this._Provider, this._Path + this._Resolver + "state"); }
      }
      /// <summary>
      /// Node for the port's current configuration. It follows the outer class's pattern with its
      /// own MirroredType and root.
      /// </summary>
      public class ConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualPort.ConfigInfo);
         public ConfigInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Root for chains that start at a ConfigInfo value instead of at a port; member paths
         /// again begin with the resolver.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.ConfigInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.ConfigInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         /// <summary>
         /// Reuses the Setting node type that ConfigSpec also returns, so both chains reach the
         /// same member names below "setting".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.Setting Setting {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.Setting(this._Provider, this._Path + this._Resolver + "setting"); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
         /// <summary>
         /// Version leaf carried as string, the same as the matching member on ConfigSpec.
         /// </summary>
         public global::QuabeVia.PropertyPath ConfigVersion {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "configVersion", typeof(string)); }
         }
      }
      /// <summary>
      /// Array node with only a Length path and no indexer, so single ConfigInfo elements can't be
      /// selected through it.
      /// </summary>
      public class ConfigInfoArray : global::VmomiSupport.PropertyContainer {
         public ConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Built with the three-argument constructor, which gives no value type, unlike the typed
         /// member leaves above.
         /// </summary>
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Node for a port change request. It carries Operation and Key beside the Setting, Name,
      /// Description and ConfigVersion members that ConfigInfo also has.
      /// </summary>
      public class ConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualPort.ConfigSpec);
         public ConfigSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.ConfigSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.ConfigSpec(MirroredType, ""); }
         }
         /// <summary>
         /// Leaf for "operation", carried as string.
         /// </summary>
         public global::QuabeVia.PropertyPath Operation {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "operation", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Key {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.Setting Setting {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.Setting(this._Provider, this._Path + this._Resolver + "setting"); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath ConfigVersion {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "configVersion", typeof(string)); }
         }
      }
      /// <summary>
      /// Array of ConfigSpec nodes. Unlike ConfigInfoArray, it offers an indexer to select one
      /// element.
      /// </summary>
      public class ConfigSpecArray : global::VmomiSupport.PropertyContainer {
         public ConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Selects an element by the Key of a ConfigSpec value. QK turns that key into a segment
         /// that is appended straight to the array path with no resolver: array path a gives a +
         /// QK(spec.Key), and .Name then gives a + QK(spec.Key) + r + "name". A null spec throws
         /// NullReferenceException when key.Key is read.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.ConfigSpec this[global::Vmomi.Dvs.DistributedVirtualPort.ConfigSpec key] {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.ConfigSpec(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Setting node shared by ConfigInfo and ConfigSpec here and by the portgroup's
      /// DefaultPortConfig, so a change to its members shows in all of those chains.
      /// </summary>
      public class Setting : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualPort.Setting);
         public Setting(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.Setting PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.Setting(MirroredType, ""); }
         }
         /// <summary>
         /// Returns a BoolPolicy node rather than a bool leaf, so the chain continues into that
         /// policy type's members.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy Blocked {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy(this._Provider, this._Path + this._Resolver + "blocked"); }
         }
         /// <summary>
         /// The inbound and outbound shaping members share one node type. Only the wire name,
         /// "inShapingPolicy" or "outShapingPolicy", differs.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.TrafficShapingPolicy InShapingPolicy {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.TrafficShapingPolicy(this._Provider, this._Path + this._Resolver + "inShapingPolicy"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.TrafficShapingPolicy OutShapingPolicy {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.TrafficShapingPolicy(this._Provider, this._Path + this._Resolver + "outShapingPolicy"); }
         }
         /// <summary>
         /// Crosses into StringPolicy, so the key is reached as a policy node rather than as a
         /// plain string leaf.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.StringPolicy NetworkResourcePoolKey {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.StringPolicy(this._Provider, this._Path + this._Resolver + "networkResourcePoolKey"); }
         }
      }
      /// <summary>
      /// Length-only array node; there is no indexer for single Setting elements.
      /// </summary>
      public class SettingArray : global::VmomiSupport.PropertyContainer {
         public SettingArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Derives from InheritablePolicy instead of DynamicData, so it has that base's members as
      /// well as the four policy members below.
      /// </summary>
      public class TrafficShapingPolicy : global::VmomiSupport.MetaTypes.Vmomi.InheritablePolicy {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualPort.TrafficShapingPolicy);
         public TrafficShapingPolicy(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.TrafficShapingPolicy PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.TrafficShapingPolicy(MirroredType, ""); }
         }
         /// <summary>
         /// Each shaping member is itself a policy node (BoolPolicy or LongPolicy), so a path like
         /// InShapingPolicy.Enabled continues into that node's members.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy Enabled {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.BoolPolicy(this._Provider, this._Path + this._Resolver + "enabled"); }
         }
         /// <summary>
         /// The three numeric members return LongPolicy nodes; only their wire names differ.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.LongPolicy AverageBandwidth {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LongPolicy(this._Provider, this._Path + this._Resolver + "averageBandwidth"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.LongPolicy PeakBandwidth {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LongPolicy(this._Provider, this._Path + this._Resolver + "peakBandwidth"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.LongPolicy BurstSize {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LongPolicy(this._Provider, this._Path + this._Resolver + "burstSize"); }
         }
      }
      /// <summary>
      /// Length-only array node for shaping policies.
      /// </summary>
      public class TrafficShapingPolicyArray : global::VmomiSupport.PropertyContainer {
         public TrafficShapingPolicyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Node grouping runtime info and statistics under "state"; reached from a port through
      /// State_.
      /// </summary>
      public class State : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualPort.State);
         public State(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.State PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.State(MirroredType, ""); }
         }
         /// <summary>
         /// The property and its type share the name RuntimeInfo. That is allowed here because the
         /// type is a sibling class, not one nested in State.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo RuntimeInfo {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo(this._Provider, this._Path + this._Resolver + "runtimeInfo"); }
         }
         /// <summary>
         /// Crosses into the PortStatistics node in this namespace, below p + r + "stats".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortStatistics Stats {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortStatistics(this._Provider, this._Path + this._Resolver + "stats"); }
         }
      }
      /// <summary>
      /// Length-only array node for State values.
      /// </summary>
      public class StateArray : global::VmomiSupport.PropertyContainer {
         public StateArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Runtime view of a port. Its leaves differ in value type: bool for LinkUp and Blocked,
      /// bool? for VmDirectPathGen2Active, and StringArray for the two reason lists.
      /// </summary>
      public class RuntimeInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo);
         public RuntimeInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo(MirroredType, ""); }
         }
         /// <summary>
         /// Carried as non-nullable bool, unlike VmDirectPathGen2Active below.
         /// </summary>
         public global::QuabeVia.PropertyPath LinkUp {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "linkUp", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath Blocked {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "blocked", typeof(bool)); }
         }
         /// <summary>
         /// Returns a NumericRangeArray node, so callers continue into that array type (for example
         /// its Length) instead of getting a single leaf.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.NumericRangeArray VlanIds {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.NumericRangeArray(this._Provider, this._Path + this._Resolver + "vlanIds"); }
         }
         public global::QuabeVia.PropertyPath MacAddress {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "macAddress", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath StatusDetail {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "statusDetail", typeof(string)); }
         }
         /// <summary>
         /// Carried as bool?, so the value type it declares admits an absent value.
         /// </summary>
         public global::QuabeVia.PropertyPath VmDirectPathGen2Active {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmDirectPathGen2Active", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath VmDirectPathGen2InactiveReasonNetwork_ {
            // Carried as QuabeVia.StringArray rather than string. The wire name has no trailing
            // underscore, unlike the property.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmDirectPathGen2InactiveReasonNetwork", typeof(global::QuabeVia.StringArray)); }
         }
         public global::QuabeVia.PropertyPath VmDirectPathGen2InactiveReasonOther_ {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmDirectPathGen2InactiveReasonOther", typeof(global::QuabeVia.StringArray)); }
         }
         /// <summary>
         /// The extended reason is a single string, while the two reason members above are string
         /// arrays.
         /// </summary>
         public global::QuabeVia.PropertyPath VmDirectPathGen2InactiveReasonExtended {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmDirectPathGen2InactiveReasonExtended", typeof(string)); }
         }
      }
      /// <summary>
      /// Length-only array node for RuntimeInfo.
      /// </summary>
      public class RuntimeInfoArray : global::VmomiSupport.PropertyContainer {
         public RuntimeInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array of port nodes, declared beside the port class rather than inside it.
   /// </summary>
   public class DistributedVirtualPortArray : global::VmomiSupport.PropertyContainer {
      public DistributedVirtualPortArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Selects a port by its Key through QK, appended with no resolver: array path a gives a +
      /// QK(port.Key). A null port throws NullReferenceException on key.Key.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort this[global::Vmomi.Dvs.DistributedVirtualPort key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort(this._Provider, this._Path + QK(key.Key)); }
      }
      /// <summary>
      /// Untyped Length leaf, like the other array nodes.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
