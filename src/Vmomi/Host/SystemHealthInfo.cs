// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SystemHealthInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.SystemHealthInfo NewInstance() {
         return (global::Vmomi.Host.SystemHealthInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.SystemHealthInfo));
      }
      protected global::Vmomi.Host.NumericSensorInfoArray mNumericSensorInfo;
      [global::QuabeVia.FilteredAsAttribute("numericSensorInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.NumericSensorInfoArray NumericSensorInfo {
         get { return this.mNumericSensorInfo; }
         set { this.mNumericSensorInfo = value; }
      }
   }
}
