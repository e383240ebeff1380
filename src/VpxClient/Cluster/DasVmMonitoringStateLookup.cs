using QuabeVia;

namespace VpxClient.Cluster
{
   /// <summary>
   /// The cluster's VM monitoring states (DasConfigInfo.VmMonitoring, a wire name of
   /// VmMonitoringState), and the shared list of their display texts.
   /// </summary>
   public class DasVmMonitoringStateLookup
   {
      private static EnumList _state;

      public static EnumList State
      {
         get
         {
            if (_state == null)
            {
               _state = new EnumList(typeof(Vmomi.Cluster.DasConfigInfo.VmMonitoringState));
            }
            return _state;
         }
      }
   }
}
