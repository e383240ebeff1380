using System;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace QuabeVia.Utils {
    public static class SSLHelper {
        /// <summary>
        /// Opens a TLS connection and returns the server certificate's SHA-1 thumbprint as
        /// uppercase hex, or null for a null uri.
        /// </summary>
        public static string GetThumbprint(Uri uri) {
            if (uri == null) {
                return null;
            }

            // The authentication ends with an AuthenticationException if 
            // encryption in the network socket fails Retry once in that case
            int tryCnt = 0;
            while (true) {
                try {
                    string netThumbprint = null;
                    using (TcpClient tcpClient = new TcpClient(uri.Host, uri.Port)) {
                        RemoteCertificateValidationCallback callback = delegate(
                                object sender,
                                X509Certificate certificate,
                                X509Chain chain,
                                SslPolicyErrors sslPolicyErrors) {
                            // Falls back to the default policy check if no SSLValidator has been set.
                            if (WebRequestPatch.SSLValidator == null) {
                                return sslPolicyErrors == SslPolicyErrors.None;
                            }
                            return WebRequestPatch.SSLValidator.ValidateCertificateCallback(sender, certificate, chain, sslPolicyErrors);
                        };
                        using (SslStream sslStream = new SslStream(tcpClient.GetStream(), false, callback)) {
                            sslStream.AuthenticateAsClient(uri.Host);
                            X509Certificate2 cert = new X509Certificate2(sslStream.RemoteCertificate);
                            netThumbprint = cert.Thumbprint;
                            sslStream.Close();
                        }
                        tcpClient.Close();
                        return netThumbprint;
                    }
                }
                catch (AuthenticationException) {
                    // Second AuthenticationException is rethrown; other exceptions escape on the
                    // first try.
                    if (tryCnt == 1) {
                        // Fatal! Let it crash!
                        throw;
                    }
                    else {
                        tryCnt++;
                    }
                }
            }
        }

        // It is NOT webservice utility. It is here only due to lack of better place.
        public static string ToJavaThumbprint(string netThumbprint) {
            // Fewer than two characters cannot form a byte pair, so null is returned.
            if (String.IsNullOrEmpty(netThumbprint) || netThumbprint.Length < 2) {
                return null;
            }

            // Some objects (like HostMsVimProxy) produce thumbprint in uppercase
            // delimited by ':'. HostAgent does not accept this pattern.
            // If the string contains ':' it already seems to contain
            // thumbprint delimited by ':'. In that case return it as it is.
            if (netThumbprint.Contains(":")) {
                return netThumbprint;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(netThumbprint[0]);
            sb.Append(netThumbprint[1]);
            // Inserts ':' after each pair, for example "AB12CD" becomes "AB:12:CD"; an odd length
            // throws IndexOutOfRangeException on the last pair.
            for (int i = 2; i < netThumbprint.Length; i += 2) {
                sb.Append(':');
                sb.Append(netThumbprint[i]);
                sb.Append(netThumbprint[i+1]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Inverse of ToJavaThumbprint: "AB:12:CD" becomes "AB12CD"; case is kept.
        /// </summary>
        public static string ToNETThumbprint(string javaThumbprint) {
            if (String.IsNullOrEmpty(javaThumbprint)) {
                return null;
            }
            return javaThumbprint.Replace(":", "");
        }
    }
}
