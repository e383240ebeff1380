// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NtpConfig : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.NtpConfig NewInstance() {
         return (global::Vmomi.Host.NtpConfig)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NtpConfig));
      }
      protected global::QuabeVia.StringArray mServer;
      [global::QuabeVia.FilteredAsAttribute("server")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray Server {
         get { return this.mServer; }
         set { this.mServer = value; }
      }
   }
}
