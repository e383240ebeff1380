/*
 * Storage pod settings as bindable text, boolean, enum and numerical fields, plus the pod, its
 * datastores and advanced options. IoLoadImbalanceThreshold, SpaceUtilizationThreshold and
 * MinSpaceUtilizationDifference can be replaced. IoLatencyThreshold and LoadBalanceInterval are
 * read-only, and EnableIoMetrics is a plain bool.
 */
#region Using Directives

using VpxClient.Common.ControlBinding;
using VmomiSupport;
#endregion

namespace VpxClient.StoragePod
{
   public interface IStoragePodConfig
   {
      ITextField PodName { get; }
      Vmomi.StoragePod StoragePod { get; }
      IBoolean EnableStorageDrsService { get; }
      bool EnableIoMetrics { get; set; }
      IEnum Automation { get; }
      INumericalField IoLatencyThreshold { get; }
      INumericalField IoLoadImbalanceThreshold { get; set; }
      INumericalField SpaceUtilizationThreshold { get; set; }
      INumericalField MinSpaceUtilizationDifference { get; set; }
      INumericalField LoadBalanceInterval { get; }
      Vmomi.ManagedEntityArray Datastores { get; set; }
      Vmomi.Option.OptionValueArray AdvancedOptions { get; set; }
   }
}
