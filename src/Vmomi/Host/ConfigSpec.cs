// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ConfigSpec : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.ConfigSpec NewInstance() {
         return (global::Vmomi.Host.ConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ConfigSpec));
      }
      protected global::Vmomi.Host.DateTimeConfig mDatetimeConfig;
      [global::QuabeVia.FilteredAsAttribute("datetimeConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.DateTimeConfig DatetimeConfig {
         get { return this.mDatetimeConfig; }
         set { this.mDatetimeConfig = value; }
      }
   }
}
