using System.Collections.Generic;
using VmomiSupport.Services;

namespace VmomiSupport {
   /// <summary>
   /// A management server's service with the services that extend its search: services of other
   /// servers (such as the storage profile service) whose objects the search results may name.
   /// </summary>
   public interface VcService2 {
      /// <summary>
      /// Adds service to the search extenders; one already there is not added twice.
      /// </summary>
      void RegisterSearchExtenderService(ServiceInternal service);

      ServiceInternal[] GetSearchExtenders();
   }
}
