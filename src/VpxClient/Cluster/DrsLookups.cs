/*
 * Exposes two lazily built, process-wide EnumList caches over DasVmSettings enums: restart
 * priorities and isolation responses.
 */
using System.Resources;
using QuabeVia;
using VpxClientCommon;


namespace VpxClient.Cluster
{
   public class DasPrioritiesLookup
   {
      private static EnumList _priorities;

      public static EnumList Priorities {
         get
         {
            // Built on first read and then reused, so every caller shares one instance.
            if (_priorities == null)
            {
               _priorities = new EnumList(typeof(Vmomi.Cluster.DasVmSettings.RestartPriority));
            }
            return _priorities;
         }
      }
   }

   public class DasResponseLookup {
      private static EnumList _response;
      public static EnumList Response {
         get {
            if (_response == null) {
               // Unlike Priorities, this list is also given a string prefix.
               _response = new EnumList(typeof(Vmomi.Cluster.DasVmSettings.IsolationResponse), "Common.Util.Isolation.");
            }
            return _response;
         }
      }


   }
}
