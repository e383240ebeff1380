/*
 * Declares the EVC editor contract: a settable cluster, Initialize, the mode lists and guaranteed
 * CPU features, compatibility checks per mode, and ConfigEVC returning a Task.
 */
using Vmomi;
using VpxClient.Common.ControlBinding;

namespace VpxClient.Cluster.ClusterProperties.EVC
{
   public interface IClusterEVCEditor
   {
      ClusterComputeResource Cluster
      {
         set;
         get;
      }

      Task ConfigEVC();

      ISingleSelection ConfigToEVCMode { get; }
      EVCMode ConfiguredEVCMode { get; }
      Vmomi.Host.CpuIdInfoArray GuaranteedCPUFeatures { get; }
      EVCMode[] AllEVCModes { get; }
      void FillLegalSelectionsForVendor(EVCMode.Vendor vendor);
      /// <summary>
      /// Results come back through the supplied callback, since the method returns nothing.
      /// </summary>
      void GetCompatIssuesForMode(EVCMode mode, QuabeVia.NotifyHandler<EVCCompatCheckResult> asyncCallback);
      void Initialize();
   }

   /// <summary>
   /// Receives one flag telling whether validation succeeded.
   /// </summary>
   public delegate void ValidationCompletedHandler(bool bSuccess);
}
