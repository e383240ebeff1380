/*
 * Explicit values 0 and 1 for the Include and Exclude positions.
 */
namespace VpxClient.Cluster.ClusterProperties.DAS
{
   internal enum AppStateIndex
   {
      Include = 0,
      Exclude = 1,
   }
}
