namespace VpxClient.Cluster.AddHostToClusterWizard
{
   /// <summary>
   /// Raised when a host has been selected.
   /// </summary>
   public delegate void HostSelectedDelegate(object selection);
}
