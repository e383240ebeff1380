using EvteTo.CustomControls;

namespace VpxClient.Common.Util
{
   /// <summary>
   /// The views of the inventory that the inventory menu switches between.
   /// </summary>
   public static class ViewIDs
   {
      public const ViewID ViewHostsClusters = ViewID.HostsAndClustersView;
      public const ViewID ViewVMsTemplates = ViewID.VMsAndTemplatesView;
      public const ViewID ViewNetworks = ViewID.NetworkView;
      public const ViewID ViewDatastores = ViewID.DatastoresView;
      public const ViewID VIEW_CLUSTER_DRS_MIGRATION = ViewID.DrsMigrations;
      public const ViewID VIEW_CLUSTER_DRS_FAULTS = ViewID.DrsMigrationFaults;
      public const ViewID VIEW_CLUSTER_DRS_HISTORY = ViewID.DrsMigrationHistory;
   }
}
