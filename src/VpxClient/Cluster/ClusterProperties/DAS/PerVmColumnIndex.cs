namespace VpxClient.Cluster.ClusterProperties.DAS
{
   /// <summary>
   /// Defines indexes for per VM list columns
   /// </summary>
   internal enum PerVmColumnIndex
   {
      /// <summary>
      /// Column positions of the per-machine list.
      /// </summary>
      VM,
      PRIORITY,
      ISOLATION,
      SNAPSHOT
   }
}
