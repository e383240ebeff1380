using Vmomi;

namespace VpxClient.Common.Util
{
   /// <summary>
   /// Finds the URL of a server that an extension registered with the management server: the
   /// first of its servers of the given type.
   /// </summary>
   public static class ExtensionServerUrlLoader
   {
      /// <summary>
      /// The URL of the extension's server of serverType; null when the extension, or such a
      /// server of it, is not registered.
      /// </summary>
      public static string GetServerUrl(VmomiSupport.Service service, string extensionKey, string serverType)
      {
         if (service == null || service.ServiceInstanceContent == null
               || service.ServiceInstanceContent.ExtensionManager == null)
         {
            return null;
         }
         Extension extension = service.ServiceInstanceContent.ExtensionManager.FindExtension(extensionKey);
         if (extension == null || extension.Server == null)
         {
            return null;
         }
         foreach (Extension.ServerInfo server in extension.Server)
         {
            if (server != null && server.Type == serverType && !string.IsNullOrEmpty(server.Url))
            {
               return server.Url;
            }
         }
         return null;
      }
   }
}
