// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Base path builder for authentication store objects. It has no members beyond the root and
   /// type hook, and ActiveDirectoryAuthentication extends it.
   /// </summary>
   public class AuthenticationStore : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.AuthenticationStore);
      public AuthenticationStore(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Each call returns a new root with an empty path built on the mirrored store type.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationStore PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationStore(MirroredType, ""); }
      }
   }
   public class AuthenticationStoreArray : global::VmomiSupport.PropertyContainer {
      public AuthenticationStoreArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationStore this[global::Vmomi.Host.AuthenticationStore key] {
         // QK receives the whole store object, and its result goes straight after _Path. A null
         // key is handed to QK as is.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationStore(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
