// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Path builder for the AuthenticationManager server object. Its members return further builders
   /// instead of PropertyPath leaves, so a path can continue into the info and store types.
   /// </summary>
   public class AuthenticationManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.AuthenticationManager);
      public AuthenticationManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationManager(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationManagerInfo Info {
         // Returns an AuthenticationManagerInfo builder whose path is this path plus _Resolver and
         // "info", on the same _Provider. From the root that is _Resolver then "info".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationManagerInfo(this._Provider, this._Path + this._Resolver + "info"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationStoreArray SupportedStore {
         // Returns an array builder. Index it with a store object to reach one element, or take
         // its Length.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationStoreArray(this._Provider, this._Path + this._Resolver + "supportedStore"); }
      }
   }
   public class AuthenticationManagerArray : global::VmomiSupport.PropertyContainer {
      public AuthenticationManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationManager this[global::Vmomi.Host.AuthenticationManager key] {
         // Passes the whole manager object to QK and appends the result directly to _Path, so no
         // _Resolver separates the element from the array path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
