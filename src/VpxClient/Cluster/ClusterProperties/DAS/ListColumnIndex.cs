namespace VpxClient.Cluster.ClusterProperties.DAS
{
   /// <summary>
   /// Defines indexes for VM monitoring list columns
   /// </summary>
   internal enum ListColumnIndex
   {
      /// <summary>
      /// Column positions of the monitoring list.
      /// </summary>
      VmName,
      VmMonitoring,
      AppMonitoring,
   }
}
