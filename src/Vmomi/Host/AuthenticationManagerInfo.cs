// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AuthenticationManagerInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.AuthenticationManagerInfo NewInstance() {
         return (global::Vmomi.Host.AuthenticationManagerInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.AuthenticationManagerInfo));
      }
      protected global::Vmomi.Host.AuthenticationStoreInfoArray mAuthConfig;
      [global::QuabeVia.FilteredAsAttribute("authConfig")]
      public global::Vmomi.Host.AuthenticationStoreInfoArray AuthConfig {
         get { return this.mAuthConfig; }
         set { this.mAuthConfig = value; }
      }
   }
}
