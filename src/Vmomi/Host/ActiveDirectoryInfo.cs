// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ActiveDirectoryInfo : global::Vmomi.Host.AuthenticationStoreInfo {
      public static new global::Vmomi.Host.ActiveDirectoryInfo NewInstance() {
         return (global::Vmomi.Host.ActiveDirectoryInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ActiveDirectoryInfo));
      }
      protected string mJoinedDomain;
      protected global::QuabeVia.StringArray mTrustedDomain;
      [global::QuabeVia.FilteredAsAttribute("joinedDomain")]
      [global::QuabeVia.OptionalAttribute()]
      public string JoinedDomain {
         get { return this.mJoinedDomain; }
         set { this.mJoinedDomain = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("trustedDomain")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray TrustedDomain {
         get { return this.mTrustedDomain; }
         set { this.mTrustedDomain = value; }
      }
   }
}
