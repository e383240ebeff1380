/*
 * Untyped collection of samplings, plus a method to update one interval.
 */
#region Using Directives

using System.Collections;

#endregion

namespace VpxClient.VCConfig
{
   public interface IStatisticsSettings
   {
      ICollection Samplings { get; }
      void UpdateInterval(IStatisticsSampling hi);      
   }
}
