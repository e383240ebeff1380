// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class IpRouteTableInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.IpRouteTableInfo NewInstance() {
         return (global::Vmomi.Host.IpRouteTableInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.IpRouteTableInfo));
      }
      protected global::Vmomi.Host.IpRouteEntryArray mIpRoute;
      protected global::Vmomi.Host.IpRouteEntryArray mIpv6Route;
      [global::QuabeVia.FilteredAsAttribute("ipRoute")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.IpRouteEntryArray IpRoute {
         get { return this.mIpRoute; }
         set { this.mIpRoute = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipv6Route")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.IpRouteEntryArray Ipv6Route {
         get { return this.mIpv6Route; }
         set { this.mIpv6Route = value; }
      }
   }
}
