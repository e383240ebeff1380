// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Every accessor in this flat meta-type appends one name to the current path and tags it with a
   /// value type; none returns a further node. For example,
   /// NetCapabilities.PropertyPath.SupportsVlan builds "" + _Resolver + "supportsVlan" tagged bool.
   /// </summary>
   public class NetCapabilities : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// The global:: qualifier sends typeof to the mirrored Vmomi.Host.NetCapabilities and not to
      /// this class of the same simple name.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.NetCapabilities);
      public NetCapabilities(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.NetCapabilities PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetCapabilities(MirroredType, ""); }
      }
      /// <summary>
      /// This leaf and the other flags are tagged plain bool; changing a tag changes only the type
      /// recorded in the PropertyPath, not the segment text.
      /// </summary>
      public global::QuabeVia.PropertyPath CanSetPhysicalNicLinkSpeed {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "canSetPhysicalNicLinkSpeed", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath SupportsVlan {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportsVlan", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath UsesServiceConsoleNic {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "usesServiceConsoleNic", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath SupportsNetworkHints {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportsNetworkHints", typeof(bool)); }
      }
      /// <summary>
      /// MaxPortGroupsPerVswitch is tagged int? rather than int, so a value read through this path
      /// can be null, unlike the bool flags around it.
      /// </summary>
      public global::QuabeVia.PropertyPath MaxPortGroupsPerVswitch {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "maxPortGroupsPerVswitch", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath VswitchConfigSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vswitchConfigSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath DnsConfigSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dnsConfigSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath DhcpOnVnicSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dhcpOnVnicSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath IpV6Supported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipV6Supported", typeof(bool)); }
      }
   }
   /// <summary>
   /// Like the other Array containers, NetCapabilitiesArray offers only an untyped Length leaf,
   /// built with the two-argument constructor.
   /// </summary>
   public class NetCapabilitiesArray : global::VmomiSupport.PropertyContainer {
      public NetCapabilitiesArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
