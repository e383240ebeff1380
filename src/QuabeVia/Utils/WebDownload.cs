/*
 * Wraps one HttpWebRequest built through WebRequestPatch, with default timeouts, and fetches its
 * response lazily: the first read of Response or ResponseStream triggers GetResponse. On failure
 * the error is logged, the request is aborted and the exception is rethrown. Dispose aborts the
 * request and closes the response.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace QuabeVia.Utils {
    public class WebDownload : IDisposable {
        /// <summary>
        /// Both values are in seconds and are multiplied by 1000 because HttpWebRequest takes
        /// milliseconds: a Timeout of 300 s becomes 300000 ms.
        /// </summary>
        private const int READ_TIME_OUT = 30;       // 30 seconds per packet sent and recieved
        private const int CONNECT_TIME_OUT = 60 * 5; // 5 minutes before connection timeout.

        private HttpWebRequest _request;
        private HttpWebResponse _response;
        private Stream _stream;
        private bool _requested;


        public HttpWebRequest Request { get { return _request; } }
        public HttpWebResponse Response {
            get {
                GetResponseIfNecessary();
                return _response;
            }
        }

        public Stream ResponseStream {
            get {
                GetResponseIfNecessary();
                return _stream;
            }
        }

        public WebDownload(string uri) : this(new Uri(uri)) {}

        public WebDownload(Uri uri) {
            try {
                _request = WebRequestPatch.CreateHttpWebRequest(uri);
            }
            catch (Exception e) {
                Log.Trace(e, String.Format("Failed to create web request {0}", uri));
                throw;
            }
            //VICLient complains about proxy load if we do not set a proxy
            _request.Proxy = new WebProxy();

            _request.Timeout = CONNECT_TIME_OUT * 1000;
            _request.ReadWriteTimeout = READ_TIME_OUT * 1000;
        }

        // time out in seconds
        public int ConnetionTimeoutSecs {
            // Integer division truncates, so a Timeout of 1500 ms reads back as 1 second.
            get { return _request.Timeout / 1000; }
            set { _request.Timeout = value*1000; }
        }

        // time out in seconds
        public int ReadWriteTimeoutSecs {
            get { return _request.ReadWriteTimeout / 1000; }
            set { _request.ReadWriteTimeout = value*1000; }
        }

        private void GetResponseIfNecessary() {
            if (!_requested) {
                GetResponse();
            }
        }

        public void GetResponse() {
            // The flag is set before the attempt, so after a failure the lazy properties return
            // null without retrying; only a direct call to GetResponse tries again.
            _requested = true;
            try {
                _response = (HttpWebResponse) _request.GetResponse();
                _stream = _response.GetResponseStream();
            }
            catch (WebException e) {
                Close();
                _response = null;
                Log.Trace(e, String.Format("Failed to fetch {0}", _request.RequestUri));
                throw;
            }
            catch (Exception e) {
                Close();
                _response = null;
                Log.Trace(e, String.Format("Failed to fetch {0}", _request.RequestUri));
                throw;
            }
        }

        /// <summary>
        /// Shared by the failure path and Dispose: Abort errors are ignored, and response close
        /// errors are logged rather than rethrown.
        /// </summary>
        private void Close() {
            if (_request != null) {
                try {
                    _request.Abort();
                }
                catch {}
            }
            if (_response != null) {
                try {
                    _response.Close();
                }
                catch (Exception e) {
                    Log.Trace(e);
                }
            }
            _stream = null;
        }


        public void Dispose() {
            Close();
            _request = null;
            _response = null;
            _response = null;
        }
    }
}
