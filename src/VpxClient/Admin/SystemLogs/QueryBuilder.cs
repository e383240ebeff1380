/*
 * Builds the URLs used to fetch diagnostic data: the host's vm-support CGI address, with optional
 * manifest, VM and performance parameters or a manifest-listing flag, and the address of an
 * extension service registered on the server. A static table, filled once when the type is
 * initialised, maps each supported extension id to a URL template. The extension URL is built from
 * the first server URL the extension reports, then given the target host's address and the current
 * session's key and user name as a query.
 */
namespace VpxClient.Admin.SystemLogs
{
   using System;
   using System.Collections.Generic;
   using System.Net;
   using System.Web;
   using Vmomi;
   using VmomiSupport;
   using VpxClient.Common.Util;

   internal static class QueryBuilder
   {
      private const string VM_SUPPORT_URL = "https://{0}/cgi-bin/vm-support.cgi";
      private const string MANIFEST_PARAM_FORMAT = "manifests=";
      private const string VM_PARAM_FORMAT = "vm={0}";
      private const string PERFORMANCE_PARAM_FORMAT = "performance=1&duration={0}&interval={1}";
      private const string LISTMANIFESTS_PARAM_FORMAT = "listmanifests=1";
      private const string GENERIC_EXTENSION_PARAM_FORMAT = "?hostip={0}&key={1}&username={2}";
      private const string NETDUMP_EXTENSION_ID = "com.evteto.netdump";
      private const string SYSLOG_EXTENSION_ID = "com.evteto.syslog";

      /// <summary>
      /// Values are templates where {0} is the scheme, {1} the host and {2} the port of the
      /// extension's first server URL.
      /// </summary>
      private static readonly Dictionary<string, string> mSupportedExtensions;

      static QueryBuilder()
      {
         mSupportedExtensions = new Dictionary<string, string>();
         mSupportedExtensions.Add(NETDUMP_EXTENSION_ID, "{0}://{1}:{2}/getcores");
         mSupportedExtensions.Add(SYSLOG_EXTENSION_ID, "{0}://{1}:{2}/getlogs");
      }

      public static bool IsExtensionSupported(string extensionId)
      {
         return mSupportedExtensions.ContainsKey(extensionId);
      }

      public static string CreateDownloadUrl(string hostname, List<ManifestInfo> manifests, string vmxPath, ExportSpec.PerformanceSpec perfSpec)
      {
         string url = string.Format(VM_SUPPORT_URL, hostname);
         List<string> parameters = new List<string>();

         if (manifests != null && manifests.Count > 0)
         {
            List<string> manifestIds = new List<string>();

            foreach (ManifestInfo manifest in manifests)
            {
               manifestIds.Add(HttpUtility.UrlEncode(manifest.Id));
            } // foreach

            // Each id is encoded before joining, so the "%20" separator is not itself encoded
            // again.
            parameters.Add(MANIFEST_PARAM_FORMAT + string.Join("%20", manifestIds.ToArray()));
         } // if

         if (!string.IsNullOrEmpty(vmxPath))
         {
            parameters.Add(string.Format(VM_PARAM_FORMAT, HttpUtility.UrlEncode(vmxPath)));
         } // if

         if (perfSpec != null)
         {
            parameters.Add(string.Format(PERFORMANCE_PARAM_FORMAT, perfSpec.Duration, perfSpec.Interval));
         } // if

         // With no parameters no "?" is added, so the bare script URL is returned.
         if (parameters.Count == 0)
         {
            return url;
         }

         return url + "?" + string.Join("&", parameters.ToArray());
      }

      /// <summary>
      /// Returns null for an unsupported id, a null service, an extension that is missing or lists
      /// no server, or a server URL that does not parse as absolute. Any other non-null service
      /// must be a VcService, or the cast below throws InvalidCastException.
      /// </summary>
      public static string CreateDownloadUrlForExtension(string extensionId, Service service, string hostname)
      {
         if (!IsExtensionSupported(extensionId) || service == null)
         {
            return null;
         }

         VcService vcService = (VcService)service;
         VcExtensionManager extensionManager = VcExtensionManager.GetExtensionManager(vcService);
         Extension extension = extensionManager.GetExtension(extensionId);

         if (extension == null || extension.Server == null || extension.Server.Count == 0)
         {
            return null;
         }

         Uri serverUri;

         // Only the first server entry is used; any others are ignored.
         if (!Uri.TryCreate(extension.Server[0].Url, UriKind.Absolute, out serverUri))
         {
            return null;
         }

         string baseUrl = string.Format(mSupportedExtensions[extensionId], serverUri.Scheme, serverUri.Host, serverUri.Port);
         string hostAddress = string.Empty;
         HostNameValidater validator = new HostNameValidater(hostname);
         bool resolveHostName = 
            extensionId == NETDUMP_EXTENSION_ID || extensionId == SYSLOG_EXTENSION_ID;

         // the extension services expect an address, fall back to the name
         if (resolveHostName && validator.IsValidDomainNameNoConnect())
         {
            // Any exception from the lookup is logged as a warning and swallowed, which leaves
            // hostAddress empty so the fallback below applies.
            try
            {
               IPHostEntry hostEntry = Dns.GetHostEntry(hostname);

               if (hostEntry != null && hostEntry.AddressList != null && hostEntry.AddressList.Length > 0)
               {
                  // Only the first resolved address is sent, and it may be IPv4 or IPv6.
                  hostAddress = hostEntry.AddressList[0].ToString();
               } // if
            }
            catch
            {
               VpxDebug.Log.Trace(
                  "Unable to resolve host name: " + hostname + ". Will send the host name to the " + extensionId + " extension service.",
                  QuabeVia.Utils.Log.TraceType.Warning);
            }
         } // if

         // This covers a name the validator rejects, a failed lookup and a lookup that returned no
         // address.
         if (string.IsNullOrEmpty(hostAddress))
         {
            hostAddress = hostname;
         }

         // Each value is URL-encoded so that a key or user name with characters such as "&" or "="
         // cannot split the query.
         string query = string.Format(
            GENERIC_EXTENSION_PARAM_FORMAT,
            HttpUtility.UrlEncode(hostAddress),
            HttpUtility.UrlEncode(vcService.CurrentSession.Key),
            HttpUtility.UrlEncode(vcService.CurrentSession.UserName));

         return baseUrl + query;
      }

      public static string CreateManifestQueryUrl(string hostname)
      {
         string url = string.Format(VM_SUPPORT_URL, hostname);

         return url + "?" + LISTMANIFESTS_PARAM_FORMAT;
      }
   }
}
