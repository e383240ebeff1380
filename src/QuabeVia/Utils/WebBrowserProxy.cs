using System;
using System.Threading;
using System.Windows.Forms;

namespace QuabeVia.Utils
{
    /// <summary>
    /// A web browser that, with UseProxy, opens https pages through a SecureBrowserProxy on the
    /// loopback: the page's host is reached over TLS by the proxy, which checks its certificate
    /// with the installed validator, and the browser talks plain http to the proxy. One proxy
    /// per host and port, kept until the browser is disposed.
    /// </summary>
    public class WebBrowserProxy : WebBrowser
    {
        SecureBrowserProxy mProxy;
        string mProxiedAuthority;

        public bool UseProxy { get; set; }

        public new Uri Url
        {
            get { return base.Url; }
            set { base.Url = Proxied(value); }
        }

        public new void Navigate(Uri url)
        {
            base.Navigate(Proxied(url));
        }

        public new void Navigate(string urlString)
        {
            if (urlString == null)
            {
                base.Navigate(urlString);
                return;
            }
            base.Navigate(Proxied(new Uri(urlString)));
        }

        /// <summary>
        /// The address the browser opens for url: url itself, or with UseProxy an https url's
        /// path and query on the proxy for its host and port.
        /// </summary>
        Uri Proxied(Uri url)
        {
            if (!UseProxy || url == null || !url.IsAbsoluteUri || url.Scheme != Uri.UriSchemeHttps)
                return url;
            if (mProxy == null || mProxiedAuthority != url.Authority)
            {
                StopProxy();
                mProxy = new SecureBrowserProxy(0, url.Host, url.Port);
                mProxiedAuthority = url.Authority;
                Thread thread = new Thread(mProxy.Run);
                thread.IsBackground = true;
                thread.Start();
            }
            return new Uri(mProxy.GetRedirectedURI(), url.PathAndQuery + url.Fragment);
        }

        void StopProxy()
        {
            if (mProxy != null)
            {
                mProxy.Stop();
                mProxy = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                StopProxy();
            base.Dispose(disposing);
        }
    }
}
