using System;

namespace QuabeVia.Utils.Security
{
   /// <summary>
   /// Helpers for the integrated (Kerberos) login.
   /// </summary>
   public static class AuthUtil
   {
      /// <summary>
      /// The service principal name of the server at the given address: the configured one when
      /// given, else "HTTP/host".
      /// </summary>
      public static string CreateServiceSPN(Uri serverUri, string configuredSpn)
      {
         if (!string.IsNullOrEmpty(configuredSpn))
         {
            return configuredSpn;
         }
         return "HTTP/" + serverUri.Host;
      }
   }
}
