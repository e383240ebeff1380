using System;

namespace QuabeVia.Utils
{
    /// <summary>
    /// The server URLs the client keeps for the servers it may start sessions with.
    /// </summary>
    public static class ClientsXml
    {
        /// <summary>
        /// A service URL as the client keeps it: without surrounding blanks and trailing slashes,
        /// e.g. " https://vc2:443/sdk/ " gives "https://vc2:443/sdk".
        /// </summary>
        public static string TrimServiceUrl(string url)
        {
            if (url == null)
            {
                return null;
            }
            return url.Trim().TrimEnd('/');
        }

        /// <summary>
        /// Orders two service URLs as the client lists its servers: by the URL as kept (see
        /// TrimServiceUrl), letters of either case alike. Below zero when url1 comes first.
        /// </summary>
        public static int CompareServicesStrangely(string url1, string url2)
        {
            return string.Compare(TrimServiceUrl(url1), TrimServiceUrl(url2), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The server's clients.xml (the client versions it offers) as text, fetched from the host
        /// of the service URL; null when the server has none.
        /// </summary>
        public static string FetchIfClientsXmlExists(string serviceUrl)
        {
            try
            {
                return WebQuery.Request(new Uri(new Uri(TrimServiceUrl(serviceUrl)), "/client/clients.xml").AbsoluteUri, 30);
            }
            catch (System.Net.WebException e)
            {
                Log.Trace("No clients.xml at " + serviceUrl + ": " + e.Message);
                return null;
            }
        }
    }
}
