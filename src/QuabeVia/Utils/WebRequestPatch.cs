/*
 * Intercepts creation of HTTPS web requests by using reflection to rewrite the creator registered
 * for each https prefix in WebRequest's non-public PrefixList. Install wraps those creators in
 * HttpWebRequestProxyCreator so Create goes through CreateProxy, and Remove restores them.
 * CreateProxy returns the transparent proxy of an HttpWebRequestProxy, cast to HttpWebRequest. For
 * https URIs it first does a TLS handshake with the host so SSLValidator can check the
 * certificate, and it remembers hosts that passed. The static constructor resolves the reflected
 * members once and turns Install and Remove into no-ops if any member is missing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using QuabeVia.Utils.Net;

namespace QuabeVia.Utils {
    public static class WebRequestPatch {
        /// <summary>
        /// Has the same signature as IWebRequestCreate.Create, so both BaseCreator.Create and
        /// DefaultCreator can be passed as the base factory.
        /// </summary>
        internal delegate WebRequest CreateWR(Uri uri);
        private class HttpWebRequestProxyCreator : IWebRequestCreate {
            internal readonly IWebRequestCreate BaseCreator;

            public HttpWebRequestProxyCreator(IWebRequestCreate baseCreator) {
                BaseCreator = baseCreator;
            }

            public WebRequest Create(Uri uri) {
                return CreateProxy(BaseCreator.Create, uri);
            }
        }

        private const int SSL_AUTH_RETRY_COUNT = 2;
        private const int TCP_CLIENT_RECEIVE_TIMEOUT_MS = 30 * 1000;

        private const BindingFlags NonPublicStaticBinding = BindingFlags.Static | BindingFlags.NonPublic;

        internal const BindingFlags InstanceBinding = BindingFlags.Instance | BindingFlags.Public |
                                                         BindingFlags.NonPublic;

        /// <summary>
        /// Holds the creator registered for exactly "https" or "https:", captured by Install before
        /// wrapping, so DefaultCreator uses the unwrapped creator.
        /// </summary>
        private static IWebRequestCreate _defaultCreator = null;

        private static readonly MethodInfo WebRequest_GetPrefixList = null;
        private static readonly FieldInfo Prefix_Name = null;
        private static readonly PropertyInfo Prefix_Creator = null;

        /// <summary>
        /// Keys are URIs built from scheme https, host and port, so each host and port is checked
        /// once per process regardless of path. Failed checks are not stored.
        /// </summary>
        private static SyncSet<Uri> _authenticatedUrls = new SyncSet<Uri>();

        private static ISSLValidator _sslValidator = null;
        public static ISSLValidator SSLValidator {
            get { return _sslValidator; }
            set { _sslValidator = value; }
        }

        private static readonly bool PatchIsSupported = true;

        static WebRequestPatch() {
            Type Type_WebRequest = typeof(WebRequest);

            // If the getter, the list, or the Prefix field or Creator property of its entries
            // cannot be found, PatchIsSupported becomes false and the collected reasons are
            // logged.
            WebRequest_GetPrefixList = Type_WebRequest.GetMethod("get_PrefixList", NonPublicStaticBinding);

            StringBuilder sb = new StringBuilder();
            using (StringWriter sw = new StringWriter(sb)) {
                if (WebRequest_GetPrefixList == null) {
                    sb.AppendLine("WebRequest.get_PrefixList is not defined");
                    PatchIsSupported = false;
                }
                else {
                    ArrayList prefixList = WebRequest_GetPrefixList.Invoke(null, null) as ArrayList;
                    if (prefixList == null) {
                        sb.AppendLine("Error getting WebRequest.PrefixList");
                        PatchIsSupported = false;
                    }
                    else if (prefixList.Count == 0) {
                        sb.AppendLine("WebRequest.PrefixList is empty");
                        PatchIsSupported = false;
                    }
                    else {
                        // Prefix_Name and Prefix_Creator are resolved from the first element's
                        // type and then applied to every entry in Install and Remove.
                        Type Type_Prefix = prefixList[0].GetType();

                        Prefix_Name = Type_Prefix.GetField("Prefix", InstanceBinding);
                        if (Prefix_Name == null) {
                            sb.AppendLine("WebRequest.PrefixList[0].Prefix is not defined");
                            PatchIsSupported = false;
                        }

                        Prefix_Creator = Type_Prefix.GetProperty("Creator", InstanceBinding);
                        if (Prefix_Creator == null) {
                            sb.AppendLine("WebRequest.PrefixList[0].Creator is not defined");
                            PatchIsSupported = false;
                        }
                    }
                }
            }
            if (!PatchIsSupported) {
                Log.Trace(
                    sb.ToString(), 
                    Log.TraceType.Error | Log.TraceType.NoStackTrace
                );
            }
        }

        public static void Install() {
            if (!PatchIsSupported) {
                return;
            }
            ArrayList prefixList = WebRequest_GetPrefixList.Invoke(null, null) as ArrayList;
            if (prefixList == null) {
                Diagnostics.Unknown.Assert(false, "Error getting WebRequest.PrefixList");
                return;
            }
            if (prefixList.Count == 0) {
                Diagnostics.Unknown.Assert(false, "WebRequest.PrefixList is empty");
                return;
            }

            // Every entry whose name starts with "https" is wrapped, including longer
            // host-specific prefixes. Creators whose type name is HttpWebRequestWrapperCreator are
            // left in place.
            foreach (object prefix in prefixList) {
                string name = Prefix_Name.GetValue(prefix) as string;
                if (!String.IsNullOrEmpty(name) && name.StartsWith(Uri.UriSchemeHttps)) {
                    IWebRequestCreate creator = Prefix_Creator.GetValue(prefix, null) as IWebRequestCreate;
                    if (creator != null) {
                        if (name == Uri.UriSchemeHttps || name == Uri.UriSchemeHttps + ":") {
                            _defaultCreator = creator;
                        }
                        if (creator.GetType().Name != "HttpWebRequestWrapperCreator") {
                            IWebRequestCreate newCreator = new HttpWebRequestProxyCreator(creator);
                            Prefix_Creator.SetValue(prefix, newCreator, null);
                        }
                    }
                }
            }
        }

        private static WebRequest DefaultCreator(Uri uri) {
            if (_defaultCreator != null) {
                return _defaultCreator.Create(uri);
            }
            return WebRequest.CreateDefault(uri);
        }

        public static void Remove() {
            if (!PatchIsSupported) {
                return;
            }
            ArrayList prefixList = WebRequest_GetPrefixList.Invoke(null, null) as ArrayList;
            if (prefixList == null) {
                Diagnostics.Unknown.Assert(false, "Error getting WebRequest.PrefixList");
                return;
            }
            if (prefixList.Count == 0) {
                Diagnostics.Unknown.Assert(false, "WebRequest.PrefixList is empty");
                return;
            }

            // Only HttpWebRequestProxyCreator instances are replaced, each by the BaseCreator it
            // wrapped; any other creator is left as it is.
            foreach (object prefix in prefixList) {
                string name = Prefix_Name.GetValue(prefix) as string;
                if (!String.IsNullOrEmpty(name) && name.StartsWith(Uri.UriSchemeHttps)) {
                    HttpWebRequestProxyCreator newCreator = Prefix_Creator.GetValue(prefix, null) as HttpWebRequestProxyCreator;
                    if (newCreator != null) {
                        Prefix_Creator.SetValue(prefix, newCreator.BaseCreator, null);
                    }
                }
            }
            // Cleared so DefaultCreator falls back to WebRequest.CreateDefault.
            _defaultCreator = null;
        }


        internal static HttpWebRequest CreateProxy(CreateWR baseCreator, Uri uri) {
            HttpWebRequestProxy proxy = new HttpWebRequestProxy(baseCreator, uri);
            HttpWebRequest request = (HttpWebRequest) proxy.GetTransparentProxy();
            // The request is created before the check so it can be passed to the validator as the
            // sender.
            if (uri.Scheme == Uri.UriSchemeHttps) {
                PreAuthSSL(request, uri);
            }
            return request;
        }

        /// <summary>
        /// Does nothing without a validator, or when the host and port already passed. Failures are
        /// logged, not thrown, so the caller still gets its request; the outcome only decides
        /// whether the key is cached.
        /// </summary>
        private static void PreAuthSSL(HttpWebRequest request, Uri uri) {
            if (SSLValidator == null) {
                return;
            }
            Uri keyUri;
            try {
                UriBuilder keyUriBuilder = new UriBuilder(Uri.UriSchemeHttps, uri.Host, uri.Port);
                keyUri = keyUriBuilder.Uri;
            }
            catch (UriFormatException fEx) {
                Log.Trace("Failed to generate URI in WebRequestPatch.AuthSSL.", fEx);
                return;
            }
            if (_authenticatedUrls.Contains(keyUri)) {
                return;
            }
            // A count of 2 allows at most two handshakes. An AuthenticationException wrapping a
            // Win32Exception leaves trycount at 1 and loops, and a second one leaves it at 0.
            // Success, any other exception, or an AuthenticationException without a Win32Exception
            // sets trycount to 0 and stops.
            int trycount = SSL_AUTH_RETRY_COUNT;
            do {
                try {
                    trycount--;
                    using (TcpClient tcpClient = new TcpClient(uri.Host, uri.Port)) {
                        // Limits each blocking socket read during the handshake to 30 seconds.
                        tcpClient.ReceiveTimeout = TCP_CLIENT_RECEIVE_TIMEOUT_MS;
                        RemoteCertificateValidationCallback callback = delegate(
                                object sender,
                                X509Certificate certificate,
                                X509Chain chain,
                                SslPolicyErrors sslPolicyErrors) {
                            return _sslValidator.ValidateCertificateCallback(request, certificate, chain, sslPolicyErrors);
                        };
                        using (SslStream sslStream = new SslStream(tcpClient.GetStream(), false, callback)) {
                            sslStream.AuthenticateAsClient(uri.Host);
                        }
                    }
                    _authenticatedUrls.Add(keyUri);
                    trycount = 0;
                }
                catch (AuthenticationException authEx) {
                    Win32Exception win32Exception = authEx.InnerException as Win32Exception;
                    string msg = "SSL Validation failed in WebRequestPatch.";
                    if (win32Exception != null) {
                        // {0:x} prints the Win32 error code in hexadecimal.
                        msg += String.Format(" (with error code {0:x})", win32Exception.ErrorCode);
                        if (trycount > 0) {
                            msg += ", retrying...";
                        }
                    }
                    else {
                        trycount = 0;
                    }
                    Log.Trace(msg, authEx);
                }
                catch (Exception e) {
                    Log.Trace("SSL Validation failed in WebRequestPatch.", e);
                    trycount = 0;
                }
            } while (trycount > 0);
        }

        /// <summary>
        /// Non-https URIs go straight to WebRequest.Create. Https URIs always go through
        /// CreateProxy with DefaultCreator, whether or not Install has run.
        /// </summary>
        public static HttpWebRequest CreateHttpWebRequest(Uri uri) {
            if (uri.Scheme != Uri.UriSchemeHttps) {
                return (HttpWebRequest) WebRequest.Create(uri);
            }
            return CreateProxy(DefaultCreator, uri);
        }

        /// <summary>
        /// Uses the same routing as CreateHttpWebRequest, but the result is typed as WebRequest.
        /// </summary>
        public static WebRequest Create(Uri uri) {
            if (uri.Scheme != Uri.UriSchemeHttps) {
                return WebRequest.Create(uri);
            }
            return CreateProxy(DefaultCreator, uri);
        }
    }
}
