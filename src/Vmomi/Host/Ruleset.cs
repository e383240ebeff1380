// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// A ruleset with Key and Label strings, which start as empty strings, a list of Rule entries,
   /// an optional Service string, an Enabled flag and an optional IpList. Rule_ is not marked
   /// Optional but starts null. Enabled defaults to false until set.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Ruleset : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.Ruleset NewInstance() {
         return (global::Vmomi.Host.Ruleset)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.Ruleset));
      }
      protected string mKey = "";
      protected string mLabel = "";
      /// <summary>
      /// Named Rule_ because the nested class Rule already uses the name Rule in this class. Its
      /// FilteredAs name is still rule.
      /// </summary>
      protected global::Vmomi.Host.Ruleset.RuleArray mRule_;
      protected string mService;
      protected bool mEnabled;
      protected global::Vmomi.Host.Ruleset.IpList mAllowedHosts;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("label")]
      public string Label {
         get { return this.mLabel; }
         set { this.mLabel = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("rule")]
      public global::Vmomi.Host.Ruleset.RuleArray Rule_ {
         get { return this.mRule_; }
         set { this.mRule_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("service")]
      [global::QuabeVia.OptionalAttribute()]
      public string Service {
         get { return this.mService; }
         set { this.mService = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("enabled")]
      public bool Enabled {
         get { return this.mEnabled; }
         set { this.mEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("allowedHosts")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.Ruleset.IpList AllowedHosts {
         get { return this.mAllowedHosts; }
         set { this.mAllowedHosts = value; }
      }
      /// <summary>
      /// One rule. Port is a required plain int that reads 0 when unset. EndPort is an optional
      /// int?, so null (not supplied) is distinct from any number. Protocol_ starts as an empty
      /// string.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Rule : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.Ruleset.Rule NewInstance() {
            return (global::Vmomi.Host.Ruleset.Rule)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.Ruleset.Rule));
         }
         protected int mPort;
         protected int? mEndPort;
         /// <summary>
         /// Named Direction_ because the nested enum Direction already uses that name. The field's
         /// default is the enum's zero value, so a rule whose direction was never set reads back as
         /// inbound.
         /// </summary>
         protected global::Vmomi.Host.Ruleset.Rule.Direction mDirection_;
         /// <summary>
         /// Held as a string rather than as the nested Protocol enum, so any text is accepted and
         /// nothing here checks it.
         /// </summary>
         protected string mProtocol_ = "";
         [global::QuabeVia.FilteredAsAttribute("port")]
         public int Port {
            get { return this.mPort; }
            set { this.mPort = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("endPort")]
         [global::QuabeVia.OptionalAttribute()]
         public int? EndPort {
            get { return this.mEndPort; }
            set { this.mEndPort = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("direction")]
         public global::Vmomi.Host.Ruleset.Rule.Direction Direction_ {
            get { return this.mDirection_; }
            set { this.mDirection_ = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("protocol")]
         public string Protocol_ {
            get { return this.mProtocol_; }
            set { this.mProtocol_ = value; }
         }
         /// <summary>
         /// Values follow declaration order: inbound is 0 and outbound is 1. Reordering these
         /// members would change what an unset Direction_ field reads as.
         /// </summary>
         public enum Direction {
            inbound,
            outbound,
         }
         public enum Protocol {
         }
      }
      [System.Serializable]
      public class RuleArray : global::QuabeVia.ArrayObject {
         public RuleArray() {
         }
         public RuleArray(int capacity) : base(capacity) {
         }
         public RuleArray(global::Vmomi.Host.Ruleset.Rule[] c) : base(c) {
         }
         public static implicit operator RuleArray(global::Vmomi.Host.Ruleset.Rule[] rhs) {
            return new RuleArray(rhs);
         }
         public new global::Vmomi.Host.Ruleset.Rule this[int index] {
            get { return (global::Vmomi.Host.Ruleset.Rule)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.Ruleset.Rule item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.Ruleset.Rule val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.Ruleset.Rule item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// An optional list of IpAddress strings, an optional list of IpNetwork entries, and a
      /// required AllIp flag that defaults to false. Nothing in this class ties the flag to the two
      /// lists. All three are set independently.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IpList : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.Ruleset.IpList NewInstance() {
            return (global::Vmomi.Host.Ruleset.IpList)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.Ruleset.IpList));
         }
         /// <summary>
         /// QuabeVia's StringArray, which stays null until a caller assigns one.
         /// </summary>
         protected global::QuabeVia.StringArray mIpAddress;
         protected global::Vmomi.Host.Ruleset.IpNetworkArray mIpNetwork;
         protected bool mAllIp;
         [global::QuabeVia.FilteredAsAttribute("ipAddress")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray IpAddress {
            get { return this.mIpAddress; }
            set { this.mIpAddress = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipNetwork")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.Ruleset.IpNetworkArray IpNetwork {
            get { return this.mIpNetwork; }
            set { this.mIpNetwork = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("allIp")]
         public bool AllIp {
            get { return this.mAllIp; }
            set { this.mAllIp = value; }
         }
      }
      /// <summary>
      /// Network starts as an empty string and PrefixLength as 0. Neither is marked Optional, so an
      /// instance nobody has set still reads Network = "" and PrefixLength = 0.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IpNetwork : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.Ruleset.IpNetwork NewInstance() {
            return (global::Vmomi.Host.Ruleset.IpNetwork)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.Ruleset.IpNetwork));
         }
         protected string mNetwork = "";
         protected int mPrefixLength;
         [global::QuabeVia.FilteredAsAttribute("network")]
         public string Network {
            get { return this.mNetwork; }
            set { this.mNetwork = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("prefixLength")]
         public int PrefixLength {
            get { return this.mPrefixLength; }
            set { this.mPrefixLength = value; }
         }
      }
      /// <summary>
      /// Typed wrapper for IpList.IpNetwork. The indexer throws InvalidCastException on any stored
      /// element that is not an IpNetwork.
      /// </summary>
      [System.Serializable]
      public class IpNetworkArray : global::QuabeVia.ArrayObject {
         public IpNetworkArray() {
         }
         public IpNetworkArray(int capacity) : base(capacity) {
         }
         public IpNetworkArray(global::Vmomi.Host.Ruleset.IpNetwork[] c) : base(c) {
         }
         public static implicit operator IpNetworkArray(global::Vmomi.Host.Ruleset.IpNetwork[] rhs) {
            return new IpNetworkArray(rhs);
         }
         public new global::Vmomi.Host.Ruleset.IpNetwork this[int index] {
            get { return (global::Vmomi.Host.Ruleset.IpNetwork)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.Ruleset.IpNetwork item) {
            // The object cast selects the base Append. Without it, the call would resolve to this
            // typed overload and recurse.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.Ruleset.IpNetwork val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.Ruleset.IpNetwork item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Holds only AllowedHosts. Here that member is not marked Optional, whereas
      /// Ruleset.AllowedHosts is. The field still starts null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RulesetSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.Ruleset.RulesetSpec NewInstance() {
            return (global::Vmomi.Host.Ruleset.RulesetSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.Ruleset.RulesetSpec));
         }
         protected global::Vmomi.Host.Ruleset.IpList mAllowedHosts;
         [global::QuabeVia.FilteredAsAttribute("allowedHosts")]
         public global::Vmomi.Host.Ruleset.IpList AllowedHosts {
            get { return this.mAllowedHosts; }
            set { this.mAllowedHosts = value; }
         }
      }
   }
   /// <summary>
   /// Typed array of Ruleset at namespace level, referred to as Vmomi.Host.RulesetArray, separate
   /// from the arrays nested inside Ruleset.
   /// </summary>
   [System.Serializable]
   public class RulesetArray : global::QuabeVia.ArrayObject {
      public RulesetArray() {
      }
      public RulesetArray(int capacity) : base(capacity) {
      }
      public RulesetArray(global::Vmomi.Host.Ruleset[] c) : base(c) {
      }
      public static implicit operator RulesetArray(global::Vmomi.Host.Ruleset[] rhs) {
         return new RulesetArray(rhs);
      }
      /// <summary>
      /// Casts each element returned by GetElement to Ruleset and throws InvalidCastException on
      /// any other type.
      /// </summary>
      public new global::Vmomi.Host.Ruleset this[int index] {
         get { return (global::Vmomi.Host.Ruleset)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.Ruleset item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.Ruleset val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.Ruleset item) {
         Remove((object)item);
      }
   }
}
