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
   }
}
