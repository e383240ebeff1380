/*
 * Carries a server instance UUID and an extension key, which together name the solution node that
 * the tree should select.
 */
namespace VpxClient.SolutionManager {
   public class NavigationRequest {
      public string ServiceInstanceUuid;
      public string ExtensionKey;

      public NavigationRequest(
         string serviceInstanceUuid,
         string extensionKey) {
         this.ServiceInstanceUuid = serviceInstanceUuid;
         this.ExtensionKey = extensionKey;
      }
   }
}
