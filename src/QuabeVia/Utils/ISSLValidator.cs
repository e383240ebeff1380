using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace QuabeVia.Utils {
    /// <summary>
    /// Decides whether a server certificate is accepted; WebRequestPatch asks it before https
    /// requests are returned.
    /// </summary>
    public interface ISSLValidator {
        bool ValidateCertificate(string cert);
        bool ValidateCertificateCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors);
    }
}
