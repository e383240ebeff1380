// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Each getter below builds a fresh path object from the current provider and path, so nothing
   /// is cached and two reads of the same member give distinct objects.
   /// </summary>
   public class DnsConfig : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Set once per class and returned by GetMyType, it ties this builder to the server DnsConfig
      /// type it mirrors.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.DnsConfig);
      public DnsConfig(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.DnsConfig PropertyPath {
         // Chains start here, from the mirrored type and an empty path string rather than an
         // existing path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DnsConfig(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath HostName {
         // With current path P and resolver R this gives P + R + "hostName", tagged string; the
         // other members differ only in name and value type, with Address and SearchDomain being
         // StringArray.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hostName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath DomainName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "domainName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Address {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "address", typeof(global::QuabeVia.StringArray)); }
      }
      public global::QuabeVia.PropertyPath Dhcp {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dhcp", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath SearchDomain {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "searchDomain", typeof(global::QuabeVia.StringArray)); }
      }
   }
   public class DnsConfigArray : global::VmomiSupport.PropertyContainer {
      public DnsConfigArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
