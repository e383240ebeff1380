/*
 * One statistics interval as bindable fields: key, sampling interval, samples length, level and
 * enable toggle. It adds a settable Updating flag and conversion to a HistoricalInterval.
 */
#region Using Directives

using VpxClient.Common.ControlBinding;

#endregion

namespace VpxClient.VCConfig
{
   public interface IStatisticsSampling
   {
      INumericalField Key { get; }
      INumericalField SamplingInterval { get; set; }
      INumericalField SamplesLength { get; set; }
      bool Updating { get; set; }
      Vmomi.HistoricalInterval ToHistoricalInterval();
      INumericalField StatisticsLevel { get; set; }
      IBoolean SamplingEnabled { get; set; }      
   }
}
