// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DateTimeInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.DateTimeInfo NewInstance() {
         return (global::Vmomi.Host.DateTimeInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DateTimeInfo));
      }
      protected global::Vmomi.Host.NtpConfig mNtpConfig;
      protected global::Vmomi.Host.DateTimeSystem.TimeZone mTimeZone;
      [global::QuabeVia.FilteredAsAttribute("ntpConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.NtpConfig NtpConfig {
         get { return this.mNtpConfig; }
         set { this.mNtpConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("timeZone")]
      public global::Vmomi.Host.DateTimeSystem.TimeZone TimeZone {
         get { return this.mTimeZone; }
         set { this.mTimeZone = value; }
      }
   }
}
