namespace VpxClientGraphics.DVS.Diagram.Common
{
   /// <summary>
   /// Helpers of the distributed switch and its portgroups.
   /// </summary>
   public static class DVSUtil
   {
      /// <summary>
      /// Called for each item view of a diagram; param is handed from call to call.
      /// </summary>
      public delegate void ItemViewVisitor(VpxClientGraphics.DVS.Diagram.DVSViews.IDVSItemView itemView, ref object param);

      /// <summary>
      /// Calls visitor for switchView (when it is an item view) and every item inside it, an
      /// item before the items inside it.
      /// </summary>
      public static void VisitAllItemViews(object switchView, ItemViewVisitor visitor, object param)
      {
         VpxClientGraphics.DVS.Diagram.DVSViews.IDVSItemView itemView = switchView as VpxClientGraphics.DVS.Diagram.DVSViews.IDVSItemView;
         if (itemView != null)
         {
            Visit(itemView, visitor, ref param);
         }
      }

      private static void Visit(VpxClientGraphics.DVS.Diagram.DVSViews.IDVSItemView itemView, ItemViewVisitor visitor, ref object param)
      {
         visitor(itemView, ref param);
         foreach (VpxClientGraphics.DVS.Diagram.DVSViews.IDVSItemView item in itemView.Items)
         {
            Visit(item, visitor, ref param);
         }
      }

      /// <summary>
      /// Whether a virtual NIC may be bound to the portgroup: any portgroup but the switch's
      /// uplink portgroups, which hold the hosts' physical NICs.
      /// </summary>
      public static bool CanBindTo(Vmomi.Dvs.DistributedVirtualPortgroupInfo portgroupInfo)
      {
         return portgroupInfo != null && !portgroupInfo.UplinkPortgroup;
      }
   }
}
