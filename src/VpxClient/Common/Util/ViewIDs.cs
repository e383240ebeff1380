using EvteTo.CustomControls;

namespace VpxClient.Common.Util
{
   /// <summary>
   /// The views of the inventory that the inventory menu switches between: the ids the home
   /// page's inventory shortcuts are registered under, which the inventory view takes as its
   /// view type.
   /// </summary>
   public static class ViewIDs
   {
      public const ViewID ViewHostsClusters = ViewID.VI_MAIN_INVENTORY_VMONLY;
      public const ViewID ViewVMsTemplates = ViewID.VI_MAIN_INVENTORY_VMTEMPLATEONLY;
      public const ViewID ViewNetworks = ViewID.VI_MAIN_INVENTORY_NETWORKSONLY;
      public const ViewID ViewDatastores = ViewID.VI_MAIN_INVENTORY_DATASTORESONLY;
      public const ViewID VIEW_CLUSTER_DRS_MIGRATION = ViewID.DrsMigrations;
      public const ViewID VIEW_CLUSTER_DRS_FAULTS = ViewID.DrsMigrationFaults;
      public const ViewID VIEW_CLUSTER_DRS_HISTORY = ViewID.DrsMigrationHistory;
   }
}
