using VmomiSupport;

namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// A media library registered with a server's image library manager: the key the server
   /// gives it, its name, the URL of the library's own service, and the server (Service) it is
   /// registered with, through which the server copies files to and from it.
   /// </summary>
   public class ViLibrary
   {
      private readonly Service mService;
      private readonly string mKey;
      private readonly string mName;
      private readonly string mServiceUrl;

      public ViLibrary(Service service, string key, string name, string serviceUrl)
      {
         mService = service;
         mKey = key;
         mName = name;
         mServiceUrl = serviceUrl;
      }

      public Service Service
      {
         get { return mService; }
      }

      public string Key
      {
         get { return mKey; }
      }

      public string Name
      {
         get { return mName; }
      }

      public string ServiceUrl
      {
         get { return mServiceUrl; }
      }

      public override string ToString()
      {
         return mName;
      }
   }
}
