using System.Collections.Generic;

namespace VmomiSupport {
   /// <summary>
   /// The management servers' services the client has made (ServiceManager.NewVcService) and not
   /// yet disposed, the one the client started with first.
   /// </summary>
   public static class VimServiceManager {
      private static readonly List<Service> sServices = new List<Service>();

      public static Service[] AllServices {
         get {
            lock (sServices) {
               return sServices.ToArray();
            }
         }
      }

      internal static void Add(Service service) {
         lock (sServices) {
            sServices.Add(service);
         }
      }

      internal static void Remove(Service service) {
         lock (sServices) {
            sServices.Remove(service);
         }
      }
   }
}
