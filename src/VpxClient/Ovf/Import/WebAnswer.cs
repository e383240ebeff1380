using System.Net;

namespace VpxClient.Ovf.Import
{
   /// <summary>
   /// Reading a web server's answer.
   /// </summary>
   public static class WebAnswer
   {
      /// <summary>
      /// The length of the answer's body as its header gives it, -1 when it gives none.
      /// </summary>
      public static long GetContentLenght(WebResponse response)
      {
         return response.ContentLength >= 0 ? response.ContentLength : -1;
      }
   }
}
