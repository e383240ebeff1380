// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Alarm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AlarmDescription : global::Vmomi.DynamicData {
      public static new global::Vmomi.Alarm.AlarmDescription NewInstance() {
         return (global::Vmomi.Alarm.AlarmDescription)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Alarm.AlarmDescription));
      }
      protected global::Vmomi.ElementDescriptionArray mStateOperator;
      protected global::Vmomi.ElementDescriptionArray mMetricOperator;
      [global::QuabeVia.FilteredAsAttribute("stateOperator")]
      public global::Vmomi.ElementDescriptionArray StateOperator {
         get { return this.mStateOperator; }
         set { this.mStateOperator = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("metricOperator")]
      public global::Vmomi.ElementDescriptionArray MetricOperator {
         get { return this.mMetricOperator; }
         set { this.mMetricOperator = value; }
      }
   }
}
