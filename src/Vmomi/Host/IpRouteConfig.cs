// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Plain data object with four optional string members, two for IPv4 routing and two for IPv6;
   /// all start as null and are stored exactly as given, with no format check.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class IpRouteConfig : global::Vmomi.DynamicData {
      /// <summary>
      /// Typed factory: DataObject.New builds the instance, and the cast throws
      /// InvalidCastException if it is not an IpRouteConfig.
      /// </summary>
      public static new global::Vmomi.Host.IpRouteConfig NewInstance() {
         return (global::Vmomi.Host.IpRouteConfig)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.IpRouteConfig));
      }
      /// <summary>
      /// DefaultGateway and GatewayDevice are independent fields; nothing here keeps them
      /// consistent with each other or with the IPv6 pair.
      /// </summary>
      protected string mDefaultGateway;
      protected string mGatewayDevice;
      protected string mIpV6DefaultGateway;
      protected string mIpV6GatewayDevice;
      [global::QuabeVia.FilteredAsAttribute("defaultGateway")]
      [global::QuabeVia.OptionalAttribute()]
      public string DefaultGateway {
         get { return this.mDefaultGateway; }
         set { this.mDefaultGateway = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("gatewayDevice")]
      [global::QuabeVia.OptionalAttribute()]
      public string GatewayDevice {
         get { return this.mGatewayDevice; }
         set { this.mGatewayDevice = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipV6DefaultGateway")]
      [global::QuabeVia.OptionalAttribute()]
      public string IpV6DefaultGateway {
         get { return this.mIpV6DefaultGateway; }
         set { this.mIpV6DefaultGateway = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipV6GatewayDevice")]
      [global::QuabeVia.OptionalAttribute()]
      public string IpV6GatewayDevice {
         get { return this.mIpV6GatewayDevice; }
         set { this.mIpV6GatewayDevice = value; }
      }
   }
}
