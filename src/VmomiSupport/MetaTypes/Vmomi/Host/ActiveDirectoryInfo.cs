// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Path builder for the server ActiveDirectoryInfo data, derived from AuthenticationStoreInfo.
   /// Each member appends its wire name after _Path and _Resolver.
   /// </summary>
   public class ActiveDirectoryInfo : global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationStoreInfo {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.ActiveDirectoryInfo);
      public ActiveDirectoryInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.ActiveDirectoryInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ActiveDirectoryInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath JoinedDomain {
         // From the root the path is _Resolver then "joinedDomain", typed as a single string.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "joinedDomain", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath TrustedDomain {
         // Typed as StringArray rather than string, so the path names the whole list of values at
         // once.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "trustedDomain", typeof(global::QuabeVia.StringArray)); }
      }
   }
   public class ActiveDirectoryInfoArray : global::VmomiSupport.PropertyContainer {
      public ActiveDirectoryInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Offers only Length and no indexer, so one element of such an array can't be addressed
      /// through it.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
