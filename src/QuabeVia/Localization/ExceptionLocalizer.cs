using System;
using System.Net;

namespace QuabeVia.Localization
{
   /// <summary>
   /// Turns errors into the text the user is shown.
   /// </summary>
   public static class ExceptionLocalizer
   {
      /// <summary>
      /// Why a login failed, from the transport's error: the server's HTTP status when it
      /// answered with one, else the transport's own (localized) message.
      /// </summary>
      public static string ToLoginFailedString(WebException e)
      {
         if (e == null)
         {
            return string.Empty;
         }
         HttpWebResponse response = e.Response as HttpWebResponse;
         if (e.Status == WebExceptionStatus.ProtocolError && response != null)
         {
            return string.Format("{0} {1}", (int)response.StatusCode, response.StatusDescription);
         }
         return e.Message;
      }
   }
}
