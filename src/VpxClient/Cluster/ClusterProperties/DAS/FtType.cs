namespace VpxClient.Cluster.ClusterProperties.DAS
{
   /// <summary>
   /// The kinds of machine the per-VM list tells apart by image, in the order of the column's
   /// images; count is their number.
   /// </summary>
   internal enum FtType
   {
      NormalVm,
      PrimaryVm,
      SecondaryVm,
      count
   }
}
