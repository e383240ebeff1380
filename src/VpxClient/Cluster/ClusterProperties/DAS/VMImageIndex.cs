namespace VpxClient.Cluster.ClusterProperties.DAS
{
   /// <summary>
   /// Defines the Image indexes for status display.
   /// </summary>
   public enum VMImageIndex
   {
      /// <summary>
      /// Image positions; secondary comes after primary.
      /// </summary>
      VirtualMachine,
      VirtualMachinePrimary,
      VirtualMachineSecondary
   }

}
