using QuabeVia;

namespace VpxClientCommon
{
   /// <summary>
   /// Reads the ports of a distributed switch that criteria selects, without waiting: handler gets
   /// the call once it returns (its value, the ports). numPorts is how many ports the caller
   /// expects.
   /// </summary>
   public static class DVSPortsRetriever
   {
      public static MethodInvocation FetchPorts(Vmomi.DistributedVirtualSwitch dvs, Vmomi.Dvs.PortCriteria criteria, int numPorts,
                                                MethodInvocationReturnHandler handler)
      {
         return dvs.FetchPorts(criteria, handler);
      }
   }
}
