// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Path wrapper for one server IpRouteEntry, giving typed paths to its four members; each getter
   /// allocates a new PropertyPath from the provider and the current path.
   /// </summary>
   public class IpRouteEntry : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.IpRouteEntry);
      public IpRouteEntry(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteEntry PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteEntry(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Network {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "network", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath PrefixLength {
         // The only non-string member of this entry, typed int, the same as PrefixLength in
         // IpConfig.IpV6Address.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "prefixLength", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath Gateway {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "gateway", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath DeviceName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "deviceName", typeof(string)); }
      }
   }
   /// <summary>
   /// Wraps a collection of IpRouteEntry values; it offers no element accessor, only the length
   /// path built from the same provider, path and resolver.
   /// </summary>
   public class IpRouteEntryArray : global::VmomiSupport.PropertyContainer {
      public IpRouteEntryArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
