// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.VApp {
   /// <summary>
   /// An IP pool definition: name and id, DNS and proxy settings, IPv4 and IPv6 configurations
   /// sharing one nested config type, and the networks the pool is associated with. All members are
   /// optional, so an instance from NewInstance starts with every member null.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class IpPool : global::Vmomi.DynamicData {
      public static new global::Vmomi.VApp.IpPool NewInstance() {
         return (global::Vmomi.VApp.IpPool)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VApp.IpPool));
      }
      protected string mDnsDomain;
      protected string mDnsSearchPath;
      protected string mHostPrefix;
      protected string mHttpProxy;
      /// <summary>
      /// Id is nullable, so an unassigned pool has a null Id rather than 0.
      /// </summary>
      protected int? mId;
      /// <summary>
      /// Both address families use IpPoolConfigInfo and so share one set of fields. Nothing here
      /// checks that the IPv4 config holds IPv4 text or that the IPv6 config holds IPv6 text.
      /// </summary>
      protected global::Vmomi.VApp.IpPool.IpPoolConfigInfo mIpv4Config;
      protected global::Vmomi.VApp.IpPool.IpPoolConfigInfo mIpv6Config;
      protected string mName;
      protected global::Vmomi.VApp.IpPool.AssociationArray mNetworkAssociation;
      /// <summary>
      /// All string members are stored as given; the setters make no format checks.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("dnsDomain")]
      [global::QuabeVia.OptionalAttribute()]
      public string DnsDomain {
         get { return this.mDnsDomain; }
         set { this.mDnsDomain = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dnsSearchPath")]
      [global::QuabeVia.OptionalAttribute()]
      public string DnsSearchPath {
         get { return this.mDnsSearchPath; }
         set { this.mDnsSearchPath = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("hostPrefix")]
      [global::QuabeVia.OptionalAttribute()]
      public string HostPrefix {
         get { return this.mHostPrefix; }
         set { this.mHostPrefix = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("httpProxy")]
      [global::QuabeVia.OptionalAttribute()]
      public string HttpProxy {
         get { return this.mHttpProxy; }
         set { this.mHttpProxy = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("id")]
      [global::QuabeVia.OptionalAttribute()]
      public int? Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipv4Config")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.IpPool.IpPoolConfigInfo Ipv4Config {
         get { return this.mIpv4Config; }
         set { this.mIpv4Config = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipv6Config")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.IpPool.IpPoolConfigInfo Ipv6Config {
         get { return this.mIpv6Config; }
         set { this.mIpv6Config = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("name")]
      [global::QuabeVia.OptionalAttribute()]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      /// <summary>
      /// Associations are kept in the nested AssociationArray. A null value leaves the member
      /// unset, while an empty array sets it with no networks.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("networkAssociation")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.IpPool.AssociationArray NetworkAssociation {
         get { return this.mNetworkAssociation; }
         set { this.mNetworkAssociation = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Association : global::Vmomi.DynamicData {
         public static new global::Vmomi.VApp.IpPool.Association NewInstance() {
            return (global::Vmomi.VApp.IpPool.Association)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VApp.IpPool.Association));
         }
         protected global::Vmomi.Network mNetwork;
         protected string mNetworkName = "";
         [global::QuabeVia.FilteredAsAttribute("network")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Network Network {
            get { return this.mNetwork; }
            set { this.mNetwork = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("networkName")]
         public string NetworkName {
            get { return this.mNetworkName; }
            set { this.mNetworkName = value; }
         }
      }
      [System.Serializable]
      public class AssociationArray : global::QuabeVia.ArrayObject {
         public AssociationArray() {
         }
         public AssociationArray(int capacity) : base(capacity) {
         }
         public AssociationArray(global::Vmomi.VApp.IpPool.Association[] c) : base(c) {
         }
         /// <summary>
         /// Lets pool.NetworkAssociation = new[] { assoc } compile by wrapping the plain array in a
         /// new AssociationArray.
         /// </summary>
         public static implicit operator AssociationArray(global::Vmomi.VApp.IpPool.Association[] rhs) {
            return new AssociationArray(rhs);
         }
         public new global::Vmomi.VApp.IpPool.Association this[int index] {
            // Casts the stored element on read; an element of another type throws
            // InvalidCastException here.
            get { return (global::Vmomi.VApp.IpPool.Association)GetElement(index); }
         }
         public void Append(global::Vmomi.VApp.IpPool.Association item) {
            // The object cast sends the call to the inherited Append(object); without it the call
            // would bind to this method and recurse.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.VApp.IpPool.Association val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.VApp.IpPool.Association item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IpPoolConfigInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.VApp.IpPool.IpPoolConfigInfo NewInstance() {
            return (global::Vmomi.VApp.IpPool.IpPoolConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VApp.IpPool.IpPoolConfigInfo));
         }
         /// <summary>
         /// Both flags are bool?, so an unset flag stays null instead of reading false.
         /// </summary>
         protected bool? mDhcpServerAvailable;
         /// <summary>
         /// Dns holds several server entries as a StringArray, while gateway, netmask, range and
         /// subnet are each a single string.
         /// </summary>
         protected global::QuabeVia.StringArray mDns;
         protected string mGateway;
         protected bool? mIpPoolEnabled;
         protected string mNetmask;
         protected string mRange;
         protected string mSubnetAddress;
         [global::QuabeVia.FilteredAsAttribute("dhcpServerAvailable")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? DhcpServerAvailable {
            get { return this.mDhcpServerAvailable; }
            set { this.mDhcpServerAvailable = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("dns")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray Dns {
            get { return this.mDns; }
            set { this.mDns = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("gateway")]
         [global::QuabeVia.OptionalAttribute()]
         public string Gateway {
            get { return this.mGateway; }
            set { this.mGateway = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipPoolEnabled")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? IpPoolEnabled {
            get { return this.mIpPoolEnabled; }
            set { this.mIpPoolEnabled = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("netmask")]
         [global::QuabeVia.OptionalAttribute()]
         public string Netmask {
            get { return this.mNetmask; }
            set { this.mNetmask = value; }
         }
         /// <summary>
         /// The range is one string kept as given; nothing here parses it or checks it against the
         /// subnet and netmask.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("range")]
         [global::QuabeVia.OptionalAttribute()]
         public string Range {
            get { return this.mRange; }
            set { this.mRange = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("subnetAddress")]
         [global::QuabeVia.OptionalAttribute()]
         public string SubnetAddress {
            get { return this.mSubnetAddress; }
            set { this.mSubnetAddress = value; }
         }
      }
   }
   [System.Serializable]
   public class IpPoolArray : global::QuabeVia.ArrayObject {
      public IpPoolArray() {
      }
      public IpPoolArray(int capacity) : base(capacity) {
      }
      public IpPoolArray(global::Vmomi.VApp.IpPool[] c) : base(c) {
      }
      /// <summary>
      /// Each conversion wraps the given IpPool[] in a new IpPoolArray.
      /// </summary>
      public static implicit operator IpPoolArray(global::Vmomi.VApp.IpPool[] rhs) {
         return new IpPoolArray(rhs);
      }
      public new global::Vmomi.VApp.IpPool this[int index] {
         get { return (global::Vmomi.VApp.IpPool)GetElement(index); }
      }
      public void Append(global::Vmomi.VApp.IpPool item) {
         // Uses the same object-cast forwarding as the other typed arrays to reach the inherited
         // Append(object) instead of recursing.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.VApp.IpPool val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.VApp.IpPool item) {
         // Remove forwards through object the same way; matching is left to the inherited Remove.
         Remove((object)item);
      }
   }
}
