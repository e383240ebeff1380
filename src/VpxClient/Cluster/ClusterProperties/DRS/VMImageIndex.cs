/*
 * Image indexes for VM icons, numbered 0 and 1.
 */
namespace VpxClient.Cluster.ClusterProperties.DRS
{
   public enum VMImageIndex
   {
      VirtualMachine = 0,
      VirtualMachinePrimary,
   }
}
