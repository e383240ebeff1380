// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Alarm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AlarmSetting : global::Vmomi.DynamicData {
      public static new global::Vmomi.Alarm.AlarmSetting NewInstance() {
         return (global::Vmomi.Alarm.AlarmSetting)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Alarm.AlarmSetting));
      }
      protected int mToleranceRange;
      protected int mReportingFrequency;
      [global::QuabeVia.FilteredAsAttribute("toleranceRange")]
      public int ToleranceRange {
         get { return this.mToleranceRange; }
         set { this.mToleranceRange = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("reportingFrequency")]
      public int ReportingFrequency {
         get { return this.mReportingFrequency; }
         set { this.mReportingFrequency = value; }
      }
   }
}
