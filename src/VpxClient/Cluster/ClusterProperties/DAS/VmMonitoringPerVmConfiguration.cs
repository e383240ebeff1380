namespace VpxClient.Cluster.ClusterProperties.DAS
{
   /// <summary>
   /// This enum defines where the VM gets is monitoring settings from....
   /// </summary>
   public enum VmMonitoringPerVmConfiguration
   {
      /// <summary>
      /// ClusterSettings comes first and means the machine inherits the cluster values.
      /// </summary>
      ClusterSettings,
      High,
      Medium,
      Low,
      Disabled,
      Custom
   }
}
