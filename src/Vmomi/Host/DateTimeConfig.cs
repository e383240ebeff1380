// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DateTimeConfig : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.DateTimeConfig NewInstance() {
         return (global::Vmomi.Host.DateTimeConfig)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DateTimeConfig));
      }
      protected global::Vmomi.Host.NtpConfig mNtpConfig;
      protected string mTimeZone;
      [global::QuabeVia.FilteredAsAttribute("ntpConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.NtpConfig NtpConfig {
         get { return this.mNtpConfig; }
         set { this.mNtpConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("timeZone")]
      [global::QuabeVia.OptionalAttribute()]
      public string TimeZone {
         get { return this.mTimeZone; }
         set { this.mTimeZone = value; }
      }
   }
}
