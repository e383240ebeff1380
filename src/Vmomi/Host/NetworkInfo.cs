// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Aggregates lists of switches, port groups, NICs, DHCP and NAT services, DNS and routing
   /// objects, and two IPv6 flags; every member is optional. Nat holds the NatServiceArray defined
   /// in NatService.cs.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NetworkInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance and casts what DataObject.New returns to NetworkInfo.
      /// </summary>
      public static new global::Vmomi.Host.NetworkInfo NewInstance() {
         return (global::Vmomi.Host.NetworkInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NetworkInfo));
      }
      /// <summary>
      /// Every reference member starts null, so code that walks this object must check each list
      /// and object for null before use.
      /// </summary>
      protected global::Vmomi.Host.VirtualSwitchArray mVswitch;
      protected global::Vmomi.Host.HostProxySwitchArray mProxySwitch;
      protected global::Vmomi.Host.PortGroupArray mPortgroup;
      protected global::Vmomi.Host.PhysicalNicArray mPnic;
      protected global::Vmomi.Host.VirtualNicArray mVnic;
      /// <summary>
      /// Vnic and ConsoleVnic share the type VirtualNicArray. The only thing that tells their
      /// entries apart is the member that holds them.
      /// </summary>
      protected global::Vmomi.Host.VirtualNicArray mConsoleVnic;
      protected global::Vmomi.Host.DnsConfig mDnsConfig;
      /// <summary>
      /// IpRouteConfig and ConsoleIpRouteConfig also share one type and differ only in member and
      /// attribute name ("ipRouteConfig" versus "consoleIpRouteConfig").
      /// </summary>
      protected global::Vmomi.Host.IpRouteConfig mIpRouteConfig;
      protected global::Vmomi.Host.IpRouteConfig mConsoleIpRouteConfig;
      protected global::Vmomi.Host.IpRouteTableInfo mRouteTableInfo;
      protected global::Vmomi.Host.DhcpServiceArray mDhcp;
      /// <summary>
      /// Entries are NatService objects whose Spec, PortForward and NameService are defined in
      /// NatService.cs. Reaching a port forward passes through Nat, an element, Spec and
      /// PortForward, and only Spec's own members are guaranteed non-null once Spec exists.
      /// </summary>
      protected global::Vmomi.Host.NatServiceArray mNat;
      /// <summary>
      /// IpV6Enabled and AtBootIpV6Enabled are stored independently and nothing here keeps them
      /// equal, so one may be true while the other is false or null.
      /// </summary>
      protected bool? mIpV6Enabled;
      protected bool? mAtBootIpV6Enabled;
      [global::QuabeVia.FilteredAsAttribute("vswitch")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.VirtualSwitchArray Vswitch {
         get { return this.mVswitch; }
         set { this.mVswitch = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("proxySwitch")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.HostProxySwitchArray ProxySwitch {
         get { return this.mProxySwitch; }
         set { this.mProxySwitch = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("portgroup")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PortGroupArray Portgroup {
         get { return this.mPortgroup; }
         set { this.mPortgroup = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("pnic")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PhysicalNicArray Pnic {
         get { return this.mPnic; }
         set { this.mPnic = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vnic")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.VirtualNicArray Vnic {
         get { return this.mVnic; }
         set { this.mVnic = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("consoleVnic")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.VirtualNicArray ConsoleVnic {
         get { return this.mConsoleVnic; }
         set { this.mConsoleVnic = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dnsConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.DnsConfig DnsConfig {
         get { return this.mDnsConfig; }
         set { this.mDnsConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipRouteConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.IpRouteConfig IpRouteConfig {
         get { return this.mIpRouteConfig; }
         set { this.mIpRouteConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("consoleIpRouteConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.IpRouteConfig ConsoleIpRouteConfig {
         get { return this.mConsoleIpRouteConfig; }
         set { this.mConsoleIpRouteConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("routeTableInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.IpRouteTableInfo RouteTableInfo {
         get { return this.mRouteTableInfo; }
         set { this.mRouteTableInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dhcp")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.DhcpServiceArray Dhcp {
         get { return this.mDhcp; }
         set { this.mDhcp = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("nat")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.NatServiceArray Nat {
         get { return this.mNat; }
         set { this.mNat = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipV6Enabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? IpV6Enabled {
         get { return this.mIpV6Enabled; }
         set { this.mIpV6Enabled = value; }
      }
      /// <summary>
      /// Null means no value was supplied, which is distinct from false; GetValueOrDefault() turns
      /// null into false if that is wanted.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("atBootIpV6Enabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? AtBootIpV6Enabled {
         get { return this.mAtBootIpV6Enabled; }
         set { this.mAtBootIpV6Enabled = value; }
      }
   }
}
