// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Path wrapper for the server IpConfig object; the scalar members end in PropertyPath values,
   /// while IpV6Config returns another wrapper so callers can keep chaining.
   /// </summary>
   public class IpConfig : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Each nested class below declares its own static MirroredType, which hides this one inside
      /// it, so every GetMyType reports its own server type and not IpConfig.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.IpConfig);
      public IpConfig(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.IpConfig PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpConfig(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Dhcp {
         // Dhcp is typed as plain bool, whereas the IPv6 flags in IpV6AddressConfiguration use
         // bool?, so only those paths are declared nullable.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dhcp", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath IpAddress {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipAddress", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath SubnetMask {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "subnetMask", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.IpConfig.IpV6AddressConfiguration IpV6Config {
         // Keeps the same _Provider and extends the path, so
         // PropertyPath.IpV6Config.IpV6Address.Length builds "" + _Resolver + "ipV6Config", then
         // appends _Resolver + "ipV6Address" and _Resolver + "length".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpConfig.IpV6AddressConfiguration(this._Provider, this._Path + this._Resolver + "ipV6Config"); }
      }
      /// <summary>
      /// Mirror of the server's nested IpV6Address type with its own static root; the IpV6Address
      /// member of IpV6AddressConfiguration returns the array wrapper, which offers only Length, so
      /// paths to an element's fields start from this class's own PropertyPath.
      /// </summary>
      public class IpV6Address : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.IpConfig.IpV6Address);
         public IpV6Address(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.IpConfig.IpV6Address PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpConfig.IpV6Address(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath IpAddress {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipAddress", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath PrefixLength {
            // Typed int, the same as IpRouteEntry.PrefixLength, while the other two members here
            // are strings.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "prefixLength", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath Origin {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "origin", typeof(string)); }
         }
      }
      /// <summary>
      /// Array wrappers derive from PropertyContainer instead of DynamicData, have no GetMyType
      /// override and no static root, and are obtained through a parent's accessor.
      /// </summary>
      public class IpV6AddressArray : global::VmomiSupport.PropertyContainer {
         public IpV6AddressArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class IpV6AddressConfiguration : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.IpConfig.IpV6AddressConfiguration);
         public IpV6AddressConfiguration(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.IpConfig.IpV6AddressConfiguration PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpConfig.IpV6AddressConfiguration(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.IpConfig.IpV6AddressArray IpV6Address {
            // Fully qualified because this property shares the name IpV6Address with the sibling
            // nested class; it returns the array wrapper, so the only next step is Length.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpConfig.IpV6AddressArray(this._Provider, this._Path + this._Resolver + "ipV6Address"); }
         }
         public global::QuabeVia.PropertyPath AutoConfigurationEnabled {
            // Declared as bool?, unlike Dhcp's plain bool, and built with the same provider, path
            // and resolver as the other members of this configuration.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "autoConfigurationEnabled", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath DhcpV6Enabled {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dhcpV6Enabled", typeof(bool?)); }
         }
      }
      public class IpV6AddressConfigurationArray : global::VmomiSupport.PropertyContainer {
         public IpV6AddressConfigurationArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array wrapper for IpConfig values, exposing just the element count path built from its own
   /// provider, path and resolver.
   /// </summary>
   public class IpConfigArray : global::VmomiSupport.PropertyContainer {
      public IpConfigArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
