// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Meta-type for Vmomi.Host.NetworkSystem. Besides property paths, it exposes MethodName handles
   /// as static fields, and it derives from PropertyContainer directly rather than from DynamicData
   /// like the data-object meta-types.
   /// </summary>
   public class NetworkSystem : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.NetworkSystem);
      /// <summary>
      /// The null initializers are placeholders. C# runs all static field initializers, including
      /// MirroredType's, before the static constructor body, which then overwrites each handle with
      /// what mnp returns.
      /// </summary>
      public static readonly global::QuabeVia.MethodName AddPortGroup = null;
      public static readonly global::QuabeVia.MethodName AddServiceConsoleVirtualNic = null;
      public static readonly global::QuabeVia.MethodName AddVirtualNic = null;
      public static readonly global::QuabeVia.MethodName QueryNetworkHint = null;
      public static readonly global::QuabeVia.MethodName RemovePortGroup = null;
      public static readonly global::QuabeVia.MethodName RemoveServiceConsoleVirtualNic = null;
      public static readonly global::QuabeVia.MethodName RemoveVirtualNic = null;
      public static readonly global::QuabeVia.MethodName UpdateConsoleIpRouteConfig = null;
      public static readonly global::QuabeVia.MethodName UpdateIpRouteConfig = null;
      public static readonly global::QuabeVia.MethodName UpdateNetworkConfig = null;
      public static readonly global::QuabeVia.MethodName UpdatePhysicalNicLinkSpeed = null;
      public static readonly global::QuabeVia.MethodName UpdatePortGroup = null;
      public static readonly global::QuabeVia.MethodName UpdateServiceConsoleVirtualNic = null;
      public static readonly global::QuabeVia.MethodName UpdateVirtualNic = null;
      public static readonly global::QuabeVia.MethodName UpdateVirtualSwitch = null;
      public static readonly global::QuabeVia.MethodName UpdateDnsConfig = null;
      public NetworkSystem(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem(MirroredType, ""); }
      }
      /// <summary>
      /// Builds one MethodNameProvider for MirroredType and fills each handle from its two-string
      /// indexer, passing the same name twice. A new handle needs both a field above and a line
      /// here, or it keeps its null initializer.
      /// </summary>
      static NetworkSystem() {
         // Needs MirroredType to be set already. Its static field initializer guarantees that,
         // because it runs before this body.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         AddPortGroup = mnp["AddPortGroup", "AddPortGroup"];
         AddServiceConsoleVirtualNic = mnp["AddServiceConsoleVirtualNic", "AddServiceConsoleVirtualNic"];
         AddVirtualNic = mnp["AddVirtualNic", "AddVirtualNic"];
         QueryNetworkHint = mnp["QueryNetworkHint", "QueryNetworkHint"];
         RemovePortGroup = mnp["RemovePortGroup", "RemovePortGroup"];
         RemoveServiceConsoleVirtualNic = mnp["RemoveServiceConsoleVirtualNic", "RemoveServiceConsoleVirtualNic"];
         RemoveVirtualNic = mnp["RemoveVirtualNic", "RemoveVirtualNic"];
         UpdateConsoleIpRouteConfig = mnp["UpdateConsoleIpRouteConfig", "UpdateConsoleIpRouteConfig"];
         UpdateIpRouteConfig = mnp["UpdateIpRouteConfig", "UpdateIpRouteConfig"];
         UpdateNetworkConfig = mnp["UpdateNetworkConfig", "UpdateNetworkConfig"];
         UpdatePhysicalNicLinkSpeed = mnp["UpdatePhysicalNicLinkSpeed", "UpdatePhysicalNicLinkSpeed"];
         UpdatePortGroup = mnp["UpdatePortGroup", "UpdatePortGroup"];
         UpdateServiceConsoleVirtualNic = mnp["UpdateServiceConsoleVirtualNic", "UpdateServiceConsoleVirtualNic"];
         UpdateVirtualNic = mnp["UpdateVirtualNic", "UpdateVirtualNic"];
         UpdateVirtualSwitch = mnp["UpdateVirtualSwitch", "UpdateVirtualSwitch"];
         UpdateDnsConfig = mnp["UpdateDnsConfig", "UpdateDnsConfig"];
      }
      /// <summary>
      /// Capabilities and the getters below return meta-types declared elsewhere in this namespace,
      /// built with the same provider-and-path pattern.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.NetCapabilities Capabilities {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetCapabilities(this._Provider, this._Path + this._Resolver + "capabilities"); }
      }
      /// <summary>
      /// ConsoleIpRouteConfig and IpRouteConfig share the IpRouteConfig meta-type and differ only
      /// in their segment: "consoleIpRouteConfig" versus "ipRouteConfig".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteConfig ConsoleIpRouteConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteConfig(this._Provider, this._Path + this._Resolver + "consoleIpRouteConfig"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteConfig IpRouteConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteConfig(this._Provider, this._Path + this._Resolver + "ipRouteConfig"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkInfo NetworkInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkInfo(this._Provider, this._Path + this._Resolver + "networkInfo"); }
      }
   }
   /// <summary>
   /// Array companion that, unlike the data-object arrays, can address a single element by key.
   /// </summary>
   public class NetworkSystemArray : global::VmomiSupport.PropertyContainer {
      public NetworkSystemArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Appends QK(key) directly to _Path with no _Resolver in between, so QK alone decides how
      /// the element step is written. Length, by contrast, goes through _Resolver.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem this[global::Vmomi.Host.NetworkSystem key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
