// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Path wrapper for the server IpRouteConfig, with four string members: an IPv4 pair,
   /// DefaultGateway and GatewayDevice, and an IPv6 pair, each reached from the root PropertyPath.
   /// </summary>
   public class IpRouteConfig : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.IpRouteConfig);
      public IpRouteConfig(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteConfig PropertyPath {
         // Every call builds a new root with an empty path, so appending a member such as
         // DefaultGateway gives the resolver followed by "defaultGateway".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteConfig(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath DefaultGateway {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultGateway", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath GatewayDevice {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "gatewayDevice", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath IpV6DefaultGateway {
         // The IPv6 members are separate paths from the IPv4 ones, so a path built from
         // DefaultGateway does not cover IpV6DefaultGateway or IpV6GatewayDevice.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipV6DefaultGateway", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath IpV6GatewayDevice {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipV6GatewayDevice", typeof(string)); }
      }
   }
   public class IpRouteConfigArray : global::VmomiSupport.PropertyContainer {
      public IpRouteConfigArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Built without a type argument, unlike the string member paths above; it is the only
         // member an array wrapper offers.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
