using System;
using System.Collections.Specialized;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;

namespace VpxClient.Ovf.Import
{
   /// <summary>
   /// Web requests for the files of a package: a server that asks for credentials gets those the
   /// user gives in the system's credential prompt, kept for the rest of the session.
   /// </summary>
   internal static class CredentialManager
   {
      private const int MaxUserName = 513;
      private const int MaxPassword = 256;

      private static readonly CredentialCache sCredentials = new CredentialCache();

      [DllImport("credui.dll", CharSet = CharSet.Ansi)]
      private static extern CredUiReturnCode CredUIPromptForCredentials(ref CredUiInfo info, string targetName,
         IntPtr reserved, int authError, StringBuilder userName, int maxUserName, StringBuilder password,
         int maxPassword, ref bool save, CredUiFlags flags);

      /// <summary>
      /// The answer to a GET of uri with the additional headers (none when null). An answer
      /// asking for credentials is retried with those the user gives, until the server takes
      /// them or the user cancels (the request's error is then thrown).
      /// </summary>
      public static WebResponse GetResponse(Uri uri, NameValueCollection additionalHeaders)
      {
         while (true)
         {
            WebRequest request = WebRequest.Create(uri);
            if (additionalHeaders != null)
            {
               request.Headers.Add(additionalHeaders);
            }
            request.Credentials = sCredentials;
            try
            {
               return request.GetResponse();
            }
            catch (WebException e)
            {
               HttpWebResponse response = e.Response as HttpWebResponse;
               if (response == null || response.StatusCode != HttpStatusCode.Unauthorized)
               {
                  throw;
               }
               response.Close();
               NetworkCredential credential = Prompt(uri);
               if (credential == null)
               {
                  throw;
               }
               Uri server = new Uri(uri.GetLeftPart(UriPartial.Authority));
               foreach (string scheme in new[] { "Basic", "Digest", "NTLM", "Negotiate" })
               {
                  if (sCredentials.GetCredential(server, scheme) != null)
                  {
                     sCredentials.Remove(server, scheme);
                  }
                  sCredentials.Add(server, scheme, credential);
               }
            }
         }
      }

      /// <summary>
      /// The credentials the user gives for the server of uri; null when the user cancels or the
      /// platform has no credential prompt.
      /// </summary>
      private static NetworkCredential Prompt(Uri uri)
      {
         CredUiInfo info = new CredUiInfo();
         info.Size = Marshal.SizeOf(typeof(CredUiInfo));
         info.CaptionText = uri.Host;
         StringBuilder user = new StringBuilder(MaxUserName);
         StringBuilder password = new StringBuilder(MaxPassword);
         bool save = false;
         CredUiReturnCode code;
         try
         {
            code = CredUIPromptForCredentials(ref info, uri.Host, IntPtr.Zero, 0, user, MaxUserName,
               password, MaxPassword, ref save,
               CredUiFlags.GenericCredentials | CredUiFlags.DoNotPersist | CredUiFlags.AlwaysShowUi);
         }
         catch (DllNotFoundException)
         {
            return null;
         }
         catch (EntryPointNotFoundException)
         {
            return null;
         }
         if (code != CredUiReturnCode.NoError)
         {
            return null;
         }
         return new NetworkCredential(user.ToString(), password.ToString());
      }
   }
}
