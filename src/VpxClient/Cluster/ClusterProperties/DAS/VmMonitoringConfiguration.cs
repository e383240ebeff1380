/*
 * Monitoring presets Low, Medium and High plus Custom, numbered 0 to 3.
 */
namespace VpxClient.Cluster.ClusterProperties.DAS
{
   public enum VmMonitoringConfiguration
   {
      Low = 0,
      Medium = 1,
      High = 2,
      Custom = 3,
   }
}
