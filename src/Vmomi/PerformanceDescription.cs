// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PerformanceDescription : global::Vmomi.DynamicData {
      public static new global::Vmomi.PerformanceDescription NewInstance() {
         return (global::Vmomi.PerformanceDescription)global::QuabeVia.DataObject.New(typeof(global::Vmomi.PerformanceDescription));
      }
      protected global::Vmomi.ElementDescriptionArray mCounterType;
      protected global::Vmomi.ElementDescriptionArray mStatsType;
      [global::QuabeVia.FilteredAsAttribute("counterType")]
      public global::Vmomi.ElementDescriptionArray CounterType {
         get { return this.mCounterType; }
         set { this.mCounterType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("statsType")]
      public global::Vmomi.ElementDescriptionArray StatsType {
         get { return this.mStatsType; }
         set { this.mStatsType = value; }
      }
   }
}
