/*
 * Export-side chart state: displayed metrics, time ranges and metric groups held in untyped
 * ArrayLists, counter data, customize form, managed object and chart type.
 */
#region Using Directives
using System.Collections;
#endregion

namespace VpxClient.Performance
{
   public interface PerfExportData
   {
      Vmomi.PerformanceManager.MetricIdArray DisplayedMetrics { get; set; }
      /// <summary>
      /// Range and group are set together in one call, while SelectedRange and SelectedGroup are
      /// read-only.
      /// </summary>
      void SetSelections(
         PerformanceView.RangeItem range,
         PerformanceView.MetricGroupItem group);
      PerformanceView.MetricGroupItem SelectedGroup { get; }
      PerformanceView.RangeItem SelectedRange { get; }
      ArrayList TimeRanges { get; }
      ArrayList MetricGroups { get; }
      PerfCounterData CounterData { get; }
      FormSelectMetrics CustomizeForm { get; set; }
      QuabeVia.ManagedObject ManagedObject { get; }
      bool ShowApply();
      bool EnableMetricSelect();
      PerformanceView.PerfChartTypes ChartType { get; set; }
   }
}
