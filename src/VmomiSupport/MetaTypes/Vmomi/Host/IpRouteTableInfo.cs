// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Describes the server route-table type only through property paths and holds no route data.
   /// Every getter builds a fresh descriptor on each call, so callers can chain getters without
   /// sharing state.
   /// </summary>
   public class IpRouteTableInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// GetMyType reads this field, so the descriptor reports the server type it mirrors rather
      /// than this class.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.IpRouteTableInfo);
      public IpRouteTableInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteTableInfo PropertyPath {
         // Root descriptor with an empty path. For example, PropertyPath.IpRoute yields the empty
         // string, then the resolver, then "ipRoute".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteTableInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteEntryArray IpRoute {
         // Both route lists use IpRouteEntryArray and differ only in their wire names, "ipRoute"
         // and "ipv6Route".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteEntryArray(this._Provider, this._Path + this._Resolver + "ipRoute"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteEntryArray Ipv6Route {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpRouteEntryArray(this._Provider, this._Path + this._Resolver + "ipv6Route"); }
      }
   }
   public class IpRouteTableInfoArray : global::VmomiSupport.PropertyContainer {
      public IpRouteTableInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
