using System;
using System.Threading;
using System.Windows.Forms;

namespace QuabeVia.Utils
{
    /// <summary>
    /// A web browser that, with UseProxy, shows an https page through a SecureBrowserProxy on
    /// loopback: the browser asks for the page over plain http, and the proxy relays it over TLS
    /// to the page's host with the client's certificate check.
    /// </summary>
    public class WebBrowserProxy : WebBrowser
    {
        private SecureBrowserProxy _proxy;
        private bool _useProxy;

        public bool UseProxy
        {
            get { return _useProxy; }
            set { _useProxy = value; }
        }

        /// <summary>
        /// The page to show; an https page goes through a new proxy when UseProxy is set.
        /// </summary>
        public new Uri Url
        {
            get { return base.Url; }
            set
            {
                StopProxy();
                if (value != null && _useProxy && value.Scheme == Uri.UriSchemeHttps)
                {
                    _proxy = new SecureBrowserProxy(0, value.Host, value.Port);
                    Thread relay = new Thread(_proxy.Run);
                    relay.IsBackground = true;
                    relay.Start();
                    UriBuilder local = new UriBuilder(_proxy.GetRedirectedURI());
                    local.Path = value.AbsolutePath;
                    local.Query = value.Query.TrimStart('?');
                    value = local.Uri;
                }
                base.Url = value;
            }
        }

        private void StopProxy()
        {
            if (_proxy != null)
            {
                _proxy.Stop();
                _proxy = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopProxy();
            }
            base.Dispose(disposing);
        }
    }
}
