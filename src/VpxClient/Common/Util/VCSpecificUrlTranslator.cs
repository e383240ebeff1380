using System;
using System.Net;
using System.Net.Sockets;

namespace VpxClient.Common.Util
{
   /// <summary>
   /// Turns a URL the server hands out (an extension's, a service's) into one this client can
   /// reach: the server writes "*" where its own host name goes, and that is the host the
   /// service is connected to.
   /// </summary>
   public static class VCSpecificUrlTranslator
   {
      private const string HOST_PLACEHOLDER = "*";

      /// <summary>
      /// The url with its first "*" replaced by the host of the service's connection (an IPv6
      /// address in brackets); a url without "*", or with no service to take the host from,
      /// stays as it is.
      /// </summary>
      public static string Translate(string url, VmomiSupport.Service service)
      {
         if (string.IsNullOrEmpty(url) || service == null || service.ConnectionInfo == null
             || service.ConnectionInfo.Url == null)
         {
            return url;
         }
         int index = url.IndexOf(HOST_PLACEHOLDER);
         if (index < 0)
         {
            return url;
         }
         string host = service.ConnectionInfo.Url.Host;
         IPAddress address;
         if (IPAddress.TryParse(host, out address) && address.AddressFamily == AddressFamily.InterNetworkV6
             && !host.StartsWith("["))
         {
            host = "[" + host + "]";
         }
         return url.Substring(0, index) + host + url.Substring(index + HOST_PLACEHOLDER.Length);
      }
   }
}
