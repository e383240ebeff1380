namespace VpxClientGraphics.DVS.Diagram.Common
{
   /// <summary>
   /// Helpers of the distributed switch and its portgroups.
   /// </summary>
   public static class DVSUtil
   {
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
