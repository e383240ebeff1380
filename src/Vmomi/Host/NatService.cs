// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Wraps a single required Specification, keyed "spec". NatServiceArray at the end of this file
   /// is the list type that NetworkInfo.Nat uses.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NatService : global::Vmomi.DynamicData {
      /// <summary>
      /// Typed factory: hides the base NewInstance and casts what DataObject.New returns for this
      /// type.
      /// </summary>
      public static new global::Vmomi.Host.NatService NewInstance() {
         return (global::Vmomi.Host.NatService)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NatService));
      }
      /// <summary>
      /// Required but a reference type, so it still starts null. Nothing here creates a
      /// Specification automatically, so assign one, for example from Specification.NewInstance(),
      /// before reading Spec's members.
      /// </summary>
      protected global::Vmomi.Host.NatService.Specification mSpec;
      [global::QuabeVia.FilteredAsAttribute("spec")]
      public global::Vmomi.Host.NatService.Specification Spec {
         get { return this.mSpec; }
         set { this.mSpec = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Specification : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.NatService.Specification NewInstance() {
            return (global::Vmomi.Host.NatService.Specification)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NatService.Specification));
         }
         /// <summary>
         /// Required strings start as "", and the bool and int members take the language defaults
         /// false and 0. An unset UdpTimeout therefore reads 0 and cannot be told apart from an
         /// explicit 0.
         /// </summary>
         protected string mVirtualSwitch = "";
         protected bool mActiveFtp;
         protected bool mAllowAnyOui;
         protected bool mConfigPort;
         protected string mIpGatewayAddress = "";
         protected int mUdpTimeout;
         /// <summary>
         /// PortForward and NameService are the only optional members and the only ones left null
         /// on a new Specification.
         /// </summary>
         protected global::Vmomi.Host.NatService.PortForwardSpecificationArray mPortForward;
         protected global::Vmomi.Host.NatService.NameServiceSpec mNameService;
         [global::QuabeVia.FilteredAsAttribute("virtualSwitch")]
         public string VirtualSwitch {
            get { return this.mVirtualSwitch; }
            set { this.mVirtualSwitch = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("activeFtp")]
         public bool ActiveFtp {
            get { return this.mActiveFtp; }
            set { this.mActiveFtp = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("allowAnyOui")]
         public bool AllowAnyOui {
            get { return this.mAllowAnyOui; }
            set { this.mAllowAnyOui = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("configPort")]
         public bool ConfigPort {
            get { return this.mConfigPort; }
            set { this.mConfigPort = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipGatewayAddress")]
         public string IpGatewayAddress {
            get { return this.mIpGatewayAddress; }
            set { this.mIpGatewayAddress = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("udpTimeout")]
         public int UdpTimeout {
            get { return this.mUdpTimeout; }
            set { this.mUdpTimeout = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("portForward")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.NatService.PortForwardSpecificationArray PortForward {
            get { return this.mPortForward; }
            set { this.mPortForward = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("nameService")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.NatService.NameServiceSpec NameService {
            get { return this.mNameService; }
            set { this.mNameService = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class NameServiceSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.NatService.NameServiceSpec NewInstance() {
            return (global::Vmomi.Host.NatService.NameServiceSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NatService.NameServiceSpec));
         }
         /// <summary>
         /// Every member except DnsNameServer is required and non-nullable. The bools read false,
         /// the ints read 0 and DnsPolicy reads "" until they are set.
         /// </summary>
         protected bool mDnsAutoDetect;
         protected string mDnsPolicy = "";
         protected int mDnsRetries;
         protected int mDnsTimeout;
         /// <summary>
         /// Optional StringArray that stays null until assigned; the value-typed members around it
         /// can never be null.
         /// </summary>
         protected global::QuabeVia.StringArray mDnsNameServer;
         protected int mNbdsTimeout;
         protected int mNbnsRetries;
         protected int mNbnsTimeout;
         [global::QuabeVia.FilteredAsAttribute("dnsAutoDetect")]
         public bool DnsAutoDetect {
            get { return this.mDnsAutoDetect; }
            set { this.mDnsAutoDetect = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("dnsPolicy")]
         public string DnsPolicy {
            get { return this.mDnsPolicy; }
            set { this.mDnsPolicy = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("dnsRetries")]
         public int DnsRetries {
            get { return this.mDnsRetries; }
            set { this.mDnsRetries = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("dnsTimeout")]
         public int DnsTimeout {
            get { return this.mDnsTimeout; }
            set { this.mDnsTimeout = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("dnsNameServer")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray DnsNameServer {
            get { return this.mDnsNameServer; }
            set { this.mDnsNameServer = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("nbdsTimeout")]
         public int NbdsTimeout {
            get { return this.mNbdsTimeout; }
            set { this.mNbdsTimeout = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("nbnsRetries")]
         public int NbnsRetries {
            get { return this.mNbnsRetries; }
            set { this.mNbnsRetries = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("nbnsTimeout")]
         public int NbnsTimeout {
            get { return this.mNbnsTimeout; }
            set { this.mNbnsTimeout = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PortForwardSpecification : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.NatService.PortForwardSpecification NewInstance() {
            return (global::Vmomi.Host.NatService.PortForwardSpecification)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NatService.PortForwardSpecification));
         }
         /// <summary>
         /// All five members are required: the three strings start as "" and the two ports start as
         /// 0.
         /// </summary>
         protected string mType = "";
         protected string mName = "";
         /// <summary>
         /// Ports are plain ints. Nothing here checks them against the 0 to 65535 port range, so a
         /// value such as 70000 or -1 is stored as given.
         /// </summary>
         protected int mHostPort;
         protected int mGuestPort;
         protected string mGuestIpAddress = "";
         [global::QuabeVia.FilteredAsAttribute("type")]
         public string Type {
            get { return this.mType; }
            set { this.mType = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("hostPort")]
         public int HostPort {
            get { return this.mHostPort; }
            set { this.mHostPort = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("guestPort")]
         public int GuestPort {
            get { return this.mGuestPort; }
            set { this.mGuestPort = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("guestIpAddress")]
         public string GuestIpAddress {
            get { return this.mGuestIpAddress; }
            set { this.mGuestIpAddress = value; }
         }
      }
      /// <summary>
      /// Typed list of PortForwardSpecification, used by Specification.PortForward; it wraps
      /// ArrayObject with typed overloads.
      /// </summary>
      [System.Serializable]
      public class PortForwardSpecificationArray : global::QuabeVia.ArrayObject {
         public PortForwardSpecificationArray() {
         }
         public PortForwardSpecificationArray(int capacity) : base(capacity) {
         }
         public PortForwardSpecificationArray(global::Vmomi.Host.NatService.PortForwardSpecification[] c) : base(c) {
         }
         /// <summary>
         /// Lets a PortForwardSpecification[] be assigned directly to PortForward. Each conversion
         /// builds a new wrapper from the array through the base constructor.
         /// </summary>
         public static implicit operator PortForwardSpecificationArray(global::Vmomi.Host.NatService.PortForwardSpecification[] rhs) {
            return new PortForwardSpecificationArray(rhs);
         }
         /// <summary>
         /// Get-only indexer that hides the base one and casts each element. Replacing an element
         /// through this type has to go through Remove and Insert.
         /// </summary>
         public new global::Vmomi.Host.NatService.PortForwardSpecification this[int index] {
            get { return (global::Vmomi.Host.NatService.PortForwardSpecification)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.NatService.PortForwardSpecification item) {
            // The object cast routes the call to the base overload instead of back into this
            // method, which would otherwise recurse endlessly.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.NatService.PortForwardSpecification val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.NatService.PortForwardSpecification item) {
            Remove((object)item);
         }
      }
   }
   /// <summary>
   /// Declared at namespace level rather than nested inside NatService, which is why NetworkInfo
   /// can name it as Vmomi.Host.NatServiceArray.
   /// </summary>
   [System.Serializable]
   public class NatServiceArray : global::QuabeVia.ArrayObject {
      public NatServiceArray() {
      }
      public NatServiceArray(int capacity) : base(capacity) {
      }
      public NatServiceArray(global::Vmomi.Host.NatService[] c) : base(c) {
      }
      public static implicit operator NatServiceArray(global::Vmomi.Host.NatService[] rhs) {
         return new NatServiceArray(rhs);
      }
      public new global::Vmomi.Host.NatService this[int index] {
         // Casts each stored element to NatService; an element of another type added through the
         // base object overloads throws InvalidCastException here.
         get { return (global::Vmomi.Host.NatService)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.NatService item) {
         // Casting to object selects the base ArrayObject overload and avoids self-recursion;
         // Insert and Remove do the same.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.NatService val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.NatService item) {
         Remove((object)item);
      }
   }
}
