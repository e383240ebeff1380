// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Path builder for AuthenticationManagerInfo data. Its one member leads into an array of store
   /// info builders.
   /// </summary>
   public class AuthenticationManagerInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.AuthenticationManagerInfo);
      public AuthenticationManagerInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationManagerInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationManagerInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationStoreInfoArray AuthConfig {
         // Appends _Resolver and "authConfig". The returned array builder exposes only Length, so
         // no single entry can be picked through it.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationStoreInfoArray(this._Provider, this._Path + this._Resolver + "authConfig"); }
      }
   }
   public class AuthenticationManagerInfoArray : global::VmomiSupport.PropertyContainer {
      public AuthenticationManagerInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Length here is untyped, unlike the typed leaves of data members.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
