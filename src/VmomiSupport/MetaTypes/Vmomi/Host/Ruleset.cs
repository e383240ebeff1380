// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Property-path node for a ruleset. Each getter returns a new node or leaf whose path is this
   /// path plus _Resolver plus the field name. Leaves also record the CLR type of the value they
   /// select, which is how string, bool and int fields are told apart here.
   /// </summary>
   public class Ruleset : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Private to Ruleset, so the nested classes below keep separate copies and report their own
      /// server types from GetMyType.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.Ruleset);
      public Ruleset(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset(MirroredType, ""); }
      }
      /// <summary>
      /// Typed string. RulesetArray's indexer reads this Key to build an element's path, so
      /// rulesets with equal keys map to the same path.
      /// </summary>
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Label {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "label", typeof(string)); }
      }
      /// <summary>
      /// The trailing underscore avoids a clash with the nested Rule class. The returned wrapper
      /// exposes only Length, so single rules cannot be addressed through this path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset.RuleArray Rule_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset.RuleArray(this._Provider, this._Path + this._Resolver + "rule"); }
      }
      public global::QuabeVia.PropertyPath Service {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "service", typeof(string)); }
      }
      /// <summary>
      /// Recorded as non-nullable bool, so a consumer of this leaf gets no marker that the value
      /// may be absent.
      /// </summary>
      public global::QuabeVia.PropertyPath Enabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool)); }
      }
      /// <summary>
      /// Returns the same IpList node type as RulesetSpec.AllowedHosts, so IpList getters work
      /// under either parent and only the prefix differs. For example,
      /// PropertyPath.AllowedHosts.AllIp has the path "" + _Resolver + "allowedHosts" + _Resolver +
      /// "allIp".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset.IpList AllowedHosts {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset.IpList(this._Provider, this._Path + this._Resolver + "allowedHosts"); }
      }
      /// <summary>
      /// Node for one rule. It can be used only as a typed root or element type, because RuleArray
      /// has no indexer.
      /// </summary>
      public class Rule : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.Ruleset.Rule);
         public Rule(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset.Rule PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset.Rule(MirroredType, ""); }
         }
         /// <summary>
         /// Port is recorded as int while EndPort is recorded as int?, so only the end of the range
         /// is marked as possibly missing.
         /// </summary>
         public global::QuabeVia.PropertyPath Port {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "port", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath EndPort {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "endPort", typeof(int?)); }
         }
         /// <summary>
         /// Records the server enum type Direction rather than string, so values read through this
         /// leaf are typed as that enum. Protocol_ below stays a plain string.
         /// </summary>
         public global::QuabeVia.PropertyPath Direction_ {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "direction", typeof(global::Vmomi.Host.Ruleset.Rule.Direction)); }
         }
         public global::QuabeVia.PropertyPath Protocol_ {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "protocol", typeof(string)); }
         }
      }
      public class RuleArray : global::VmomiSupport.PropertyContainer {
         public RuleArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Shared node for a host list. It holds an address list leaf, an array of network nodes, and
      /// a bool leaf, and it is reached from both Ruleset and RulesetSpec.
      /// </summary>
      public class IpList : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.Ruleset.IpList);
         public IpList(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset.IpList PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset.IpList(MirroredType, ""); }
         }
         /// <summary>
         /// Recorded as a single StringArray leaf, so the whole address list is one value.
         /// IpNetwork, by contrast, returns an array wrapper node.
         /// </summary>
         public global::QuabeVia.PropertyPath IpAddress {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipAddress", typeof(global::QuabeVia.StringArray)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset.IpNetworkArray IpNetwork {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset.IpNetworkArray(this._Provider, this._Path + this._Resolver + "ipNetwork"); }
         }
         public global::QuabeVia.PropertyPath AllIp {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "allIp", typeof(bool)); }
         }
      }
      public class IpListArray : global::VmomiSupport.PropertyContainer {
         public IpListArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Node for one network entry. Network and PrefixLength are separate leaves with their own
      /// types, and nothing here joins them into one value.
      /// </summary>
      public class IpNetwork : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.Ruleset.IpNetwork);
         public IpNetwork(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset.IpNetwork PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset.IpNetwork(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Network {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "network", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath PrefixLength {
            // Typed int. No range is checked here, because the getter only builds a path.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "prefixLength", typeof(int)); }
         }
      }
      /// <summary>
      /// Exposes only Length, so single networks cannot be selected through IpList.IpNetwork.
      /// </summary>
      public class IpNetworkArray : global::VmomiSupport.PropertyContainer {
         public IpNetworkArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Spec node that exposes only AllowedHosts. It reuses the IpList node, so the host-list
      /// paths have the same shape as under Ruleset.
      /// </summary>
      public class RulesetSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.Ruleset.RulesetSpec);
         public RulesetSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset.RulesetSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset.RulesetSpec(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset.IpList AllowedHosts {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset.IpList(this._Provider, this._Path + this._Resolver + "allowedHosts"); }
         }
      }
      public class RulesetSpecArray : global::VmomiSupport.PropertyContainer {
         public RulesetSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Namespace-level array wrapper for rulesets. Its indexer is the only way shown here to address
   /// one ruleset inside a list.
   /// </summary>
   public class RulesetArray : global::VmomiSupport.PropertyContainer {
      public RulesetArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset this[global::Vmomi.Host.Ruleset key] {
         // Appends QK(key.Key) directly, with no _Resolver, to the array path. A null key throws
         // NullReferenceException, and only the string Key of the argument affects the result.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Ruleset(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
