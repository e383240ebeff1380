namespace VpxClientGraphics.DVS
{
   /// <summary>
   /// Helpers of the switch diagrams' server queries.
   /// </summary>
   public static class Util
   {
      /// <summary>
      /// Limits criteria to the ports whose proxy switch is on host.
      /// </summary>
      public static void SetPortCriteriaProxyHostFilter(Vmomi.Dvs.PortCriteria criteria, Vmomi.HostSystem host)
      {
         if (criteria == null || host == null)
         {
            return;
         }
         Vmomi.HostSystemArray hosts = new Vmomi.HostSystemArray();
         hosts.Append(host);
         criteria.Host = hosts;
      }
   }
}
