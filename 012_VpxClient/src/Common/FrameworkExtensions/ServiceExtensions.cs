using VmomiSupport;

namespace VpxClient.Common.FrameworkExtensions
{
   /// <summary>
   /// What the client shows of a server's service, called on the service.
   /// </summary>
   public static class ServiceExtensions
   {
      /// <summary>
      /// The name the client shows for the service's root, as Helper gives it.
      /// </summary>
      public static string GetRootDisplayableName(this Service service)
      {
         return VpxClientCommon.Util.Helper.GetRootDisplayableName(service);
      }
   }
}
