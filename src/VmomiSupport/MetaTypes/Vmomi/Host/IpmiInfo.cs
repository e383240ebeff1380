// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Each getter appends the resolver and the camel-case wire name to this object's path. Each
   /// also passes the CLR type expected at that leaf, which is string for all four here.
   /// </summary>
   public class IpmiInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.IpmiInfo);
      public IpmiInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.IpmiInfo PropertyPath {
         // Starts from MirroredType and an empty path, so the first getter call produces a path
         // that begins with the resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpmiInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath BmcIpAddress {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "bmcIpAddress", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath BmcMacAddress {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "bmcMacAddress", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Login {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "login", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Password {
         // This is only a path descriptor for the "password" member, typed as a string leaf, like
         // the other three.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "password", typeof(string)); }
      }
   }
   public class IpmiInfoArray : global::VmomiSupport.PropertyContainer {
      public IpmiInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Length passes no type argument, unlike the typed leaves of IpmiInfo.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
