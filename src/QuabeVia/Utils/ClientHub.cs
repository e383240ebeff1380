using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using QuabeVia.Utils;
using System.Web;
using System.Text.RegularExpressions;

namespace QuabeVia.Utils
{
   /// <summary>
   /// Serves as a proxy service for websites to talk to vpxclient.
   /// </summary>
   public class ClientHub : MarshalByRefObject
   {
      /// <summary>
      /// Channel and object names used to publish and locate this hub over remoting.
      /// </summary>
      public const string IPC_CHANNEL = "VpxClientChannel";

      public const string IPC_OBJECT = "ClientHub";

      /// <summary>
      /// This event will be invoked whenever a user clicks on an AppProtocol
      /// link for navigation.
      /// </summary>
      public event EventHandler Navigate;

      /// <summary>
      /// This event will be invoked whenever a user wants us to fetch a url
      /// in a new browser window.
      /// </summary>
      public event EventHandler NavigateToURL;


      /// <summary>
      /// Handles whatever navigation is appropriate
      /// </summary>
      /// <param name="navString"></param>
      public void DoNavigation(string navString)
      {
         // Null or empty input raises no event at all.
         if (String.IsNullOrEmpty(navString))
            return;

         if (Navigate != null)
         {
            // Parsing happens only when a Navigate handler is attached; NavigateToURL receives the
            // raw string.
            VpxClientUrl url = new VpxClientUrl(navString);
            // The sender argument carries the parsed Mor, which is null for input that parses to
            // nothing.
            Navigate(url.Mor, null);
         }

         if (NavigateToURL != null)
         {
            // Both events fire when both have handlers, Navigate first.
            NavigateToURL(navString, null);
         }
      }

      /// <summary>
      /// Calling Exists basically verifies our connection to the remote object
      /// still exists.
      /// </summary>
      /// <returns></returns>
      public bool Exists()
      {
         // Always true; a remoting call that returns at all shows the proxy is still connected.
         return true;
      }

      /// <summary>
      /// A wrapper class to help us parse urls of form "vpxclient://mor/querystring" into their
      /// required parts.
      /// </summary>
      public class VpxClientUrl
      {
         #region members

         private const string VPXCLIENT_SCHEME = "vpxclient://";
         /// <summary>
         /// Matches name=value pairs; a pair with an empty name or empty value is skipped, and a
         /// trailing &amp; is optional.
         /// </summary>
         private static readonly Regex VAR_REGEX = new Regex(@"(?<name>[^=&]+)=(?<value>[^&]+)&?", RegexOptions.Compiled);

         private string _mor;
         private string _queryString;
         private Map<string, string> _queryVars;

         #endregion members

         #region constructor

         /// <summary>
         /// Creates a new object and parses the string we're given
         /// into it's logical component parts.
         /// </summary>
         /// <param name="url"></param>
         public VpxClientUrl(string url)
         {
            // A null url leaves Mor and the query string null.
            if (url == null)
               return;

            // First strip off the scheme
            if (url.StartsWith(VPXCLIENT_SCHEME))
            {
               // The scheme comparison is ordinal and case-sensitive, so a differently cased
               // prefix stays in Mor.
               url = url.Substring(VPXCLIENT_SCHEME.Length);
            }

            if (String.IsNullOrEmpty(url))
               return;

            int ix = url.IndexOf("/");
            if (ix < 0)
            {
               // old style navigation
               _mor = url;
               return;
            }

            _mor = url.Substring(0, ix);

            // The question mark is searched in the whole remainder, so one placed before the slash
            // would still start the query.
            int ix1 = url.IndexOf("?");
            if (ix1 < 0)
               return;

            _queryString = url.Substring(ix1 + 1);
         }
         #endregion constructor

         #region properties

         public string Mor
         {
            get { return _mor; }
         }

         public ReadOnlyMap<string, string> QueryString
         {
            get
            {
               // The query is parsed lazily once and cached; later duplicate names overwrite
               // earlier ones.
               if (_queryVars == null)
               {
                  _queryVars = new Map<string, string>();

                  if (_queryString != null)
                  {
                     foreach (Match match in VAR_REGEX.Matches(_queryString))
                     {
                        _queryVars[match.Groups["name"].Value] =
                           HttpUtility.UrlDecode(match.Groups["value"].Value);
                     }
                  }
               }
               // A new read-only wrapper is returned each time, over the same cached map.
               return new ImmutableMap<string, string>(_queryVars);
            }
         }

         #endregion properties
      }
   }
}
