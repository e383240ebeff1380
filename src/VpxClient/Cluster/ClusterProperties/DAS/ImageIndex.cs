namespace VpxClient.Cluster.ClusterProperties.DAS
{
   /// <summary>
   /// Defines the Image indexes for status display.
   /// </summary>
   internal enum ImageIndex
   {
      /// <summary>
      /// Positions in this editor's own image list.
      /// </summary>
      VirtualMachine,
      VirtualMachinePrimary,
   }


}
