// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// The root spreads into containers (Vswitch through ConsoleVnic, Dhcp, Nat), single nodes
   /// (DnsConfig, IpRouteConfig, ConsoleIpRouteConfig, RouteTableInfo) and nullable bool leaves.
   /// Each accessor builds a new node from this node's _Provider and its _Path plus _Resolver plus
   /// one segment.
   /// </summary>
   public class NetworkInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.NetworkInfo);
      public NetworkInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkInfo(MirroredType, ""); }
      }
      /// <summary>
      /// The info tree uses top-level Array containers such as VirtualSwitchArray, while
      /// NetworkConfig uses nested ConfigArray types for the same segment names; moving a path
      /// between the two trees changes the container type.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitchArray Vswitch {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitchArray(this._Provider, this._Path + this._Resolver + "vswitch"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.HostProxySwitchArray ProxySwitch {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HostProxySwitchArray(this._Provider, this._Path + this._Resolver + "proxySwitch"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PortGroupArray Portgroup {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PortGroupArray(this._Provider, this._Path + this._Resolver + "portgroup"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNicArray Pnic {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNicArray(this._Provider, this._Path + this._Resolver + "pnic"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicArray Vnic {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicArray(this._Provider, this._Path + this._Resolver + "vnic"); }
      }
      /// <summary>
      /// ConsoleVnic reuses VirtualNicArray, so Vnic and ConsoleVnic are told apart only by the
      /// segment "vnic" or "consoleVnic".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicArray ConsoleVnic {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicArray(this._Provider, this._Path + this._Resolver + "consoleVnic"); }
      }
      /// <summary>
      /// DnsConfig and the two route accessors return single nodes rather than containers, so
      /// further steps go straight to their members without a Length layer.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DnsConfig DnsConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DnsConfig(this._Provider, this._Path + this._Resolver + "dnsConfig"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteConfig IpRouteConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteConfig(this._Provider, this._Path + this._Resolver + "ipRouteConfig"); }
      }
      /// <summary>
      /// This accessor shares the IpRouteConfig type with IpRouteConfig above; the paths differ
      /// only in the segment "consoleIpRouteConfig".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteConfig ConsoleIpRouteConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteConfig(this._Provider, this._Path + this._Resolver + "consoleIpRouteConfig"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteTableInfo RouteTableInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteTableInfo(this._Provider, this._Path + this._Resolver + "routeTableInfo"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DhcpServiceArray Dhcp {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DhcpServiceArray(this._Provider, this._Path + this._Resolver + "dhcp"); }
      }
      /// <summary>
      /// Nat returns the NatServiceArray shown with NatService, which exposes only Length; to reach
      /// NAT settings, a separate root such as NatService.PropertyPath.Spec is needed.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.NatServiceArray Nat {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NatServiceArray(this._Provider, this._Path + this._Resolver + "nat"); }
      }
      /// <summary>
      /// IpV6Enabled and AtBootIpV6Enabled are both tagged bool?, so a null value is allowed for
      /// either, as with NetworkConfig.IpV6Enabled.
      /// </summary>
      public global::QuabeVia.PropertyPath IpV6Enabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipV6Enabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath AtBootIpV6Enabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "atBootIpV6Enabled", typeof(bool?)); }
      }
   }
   /// <summary>
   /// NetworkInfoArray follows the same pattern as the other containers: one untyped Length leaf
   /// built with the two-argument constructor.
   /// </summary>
   public class NetworkInfoArray : global::VmomiSupport.PropertyContainer {
      public NetworkInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
