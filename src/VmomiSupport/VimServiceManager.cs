using System.Collections.Generic;

namespace VmomiSupport {
   /// <summary>
   /// The management servers' services the client has made (ServiceManager.NewVcService) and not
   /// yet disposed, the one the client started with first.
   /// </summary>
   public static class VimServiceManager {
      private static readonly List<VcService> sServices = new List<VcService>();

      public static VcService[] AllServices {
         get {
            lock (sServices) {
               return sServices.ToArray();
            }
         }
      }

      internal static void Add(VcService service) {
         lock (sServices) {
            sServices.Add(service);
         }
      }

      internal static void Remove(VcService service) {
         lock (sServices) {
            sServices.Remove(service);
         }
      }
   }
}
