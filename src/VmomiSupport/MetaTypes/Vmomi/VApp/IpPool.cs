// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.VApp {
   /// <summary>
   /// Mixes leaves (strings and the int? Id) with builders: two IpPoolConfigInfo getters and an
   /// AssociationArray, all nested types defined below.
   /// </summary>
   public class IpPool : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.VApp.IpPool);
      public IpPool(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.VApp.IpPool PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.IpPool(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath DnsDomain {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dnsDomain", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath DnsSearchPath {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dnsSearchPath", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath HostPrefix {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hostPrefix", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath HttpProxy {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "httpProxy", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Id {
         // Records int?, so the value type admits null as distinct from zero.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "id", typeof(int?)); }
      }
      /// <summary>
      /// Ipv4Config and Ipv6Config return the same nested builder type and differ only in segment,
      /// "ipv4Config" versus "ipv6Config". From the root, the second gives "" + _Resolver +
      /// "ipv6Config".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.IpPool.IpPoolConfigInfo Ipv4Config {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.IpPool.IpPoolConfigInfo(this._Provider, this._Path + this._Resolver + "ipv4Config"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.IpPool.IpPoolConfigInfo Ipv6Config {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.IpPool.IpPoolConfigInfo(this._Provider, this._Path + this._Resolver + "ipv6Config"); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      /// <summary>
      /// Returns the nested AssociationArray, which offers only Length.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.IpPool.AssociationArray NetworkAssociation {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.IpPool.AssociationArray(this._Provider, this._Path + this._Resolver + "networkAssociation"); }
      }
      /// <summary>
      /// Nested in IpPool but derived from DynamicData, so it does not inherit IpPool's getters.
      /// </summary>
      public class Association : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Shadows IpPool's private MirroredType. Nested types can read the outer field, so
         /// without this one GetMyType here would return IpPool's type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.VApp.IpPool.Association);
         public Association(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.VApp.IpPool.Association PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.IpPool.Association(MirroredType, ""); }
         }
         /// <summary>
         /// Network is a builder whose path can continue, while NetworkName is a string leaf.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Network Network {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Network(this._Provider, this._Path + this._Resolver + "network"); }
         }
         public global::QuabeVia.PropertyPath NetworkName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "networkName", typeof(string)); }
         }
      }
      public class AssociationArray : global::VmomiSupport.PropertyContainer {
         public AssociationArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Serves both address families: Ipv4Config and Ipv6Config each build one of these with their
      /// own segment.
      /// </summary>
      public class IpPoolConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Shadows the outer field in the same way as Association's; removing it changes what
         /// GetMyType returns here.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.VApp.IpPool.IpPoolConfigInfo);
         public IpPoolConfigInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.VApp.IpPool.IpPoolConfigInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.IpPool.IpPoolConfigInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath DhcpServerAvailable {
            // DhcpServerAvailable and IpPoolEnabled are both bool? leaves.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dhcpServerAvailable", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath Dns {
            // Dns is one StringArray leaf, while Gateway, Netmask, Range and SubnetAddress are
            // single strings.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dns", typeof(global::QuabeVia.StringArray)); }
         }
         public global::QuabeVia.PropertyPath Gateway {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "gateway", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath IpPoolEnabled {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipPoolEnabled", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath Netmask {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "netmask", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Range {
            // Range is recorded as a single string, not as a builder, so its contents can't be
            // navigated further by path.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "range", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath SubnetAddress {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "subnetAddress", typeof(string)); }
         }
      }
      public class IpPoolConfigInfoArray : global::VmomiSupport.PropertyContainer {
         public IpPoolConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// The array of the outer IpPool. Like the other arrays here, it has only Length.
   /// </summary>
   public class IpPoolArray : global::VmomiSupport.PropertyContainer {
      public IpPoolArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
