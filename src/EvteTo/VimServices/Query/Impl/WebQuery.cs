/*
 * Runs a download and packages its response and stream into a WebResultImpl that keeps the
 * WebQuery, so disposing the result disposes the underlying download. Each Dispose clears its
 * reference, so repeated calls do nothing.
 */
using System;
using System.IO;
using System.Net;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Query.Impl {
    internal class WebQuery : IDisposable {
        private WebDownload _webQuery;

        public WebQuery(WebDownload webQuery) {
            _webQuery = webQuery;
        }

        /// <summary>
        /// GetResponse must finish before Response and ResponseStream are copied; exceptions from
        /// it propagate to the caller.
        /// </summary>
        public WebResultInternal GetResult() {
            _webQuery.GetResponse();
            var webResult = new WebResultImpl(this);

            webResult.Response = _webQuery.Response;
            webResult.ResponseStream = _webQuery.ResponseStream;
            
            return webResult;
        }

        public void Dispose() {
            if (_webQuery != null) {
                _webQuery.Dispose();
                _webQuery = null;
            }
        }
    }

    internal class WebResultImpl : WebResultInternal {
        private string _redirectedUrl;
        private Exception _error;
        private WebResponse _webResponse;
        private Stream _responseStream;

        /// <summary>
        /// The owning query, disposed and cleared by Dispose.
        /// </summary>
        private WebQuery _webQuery;

        public string RedirectedUrl {
            get { return _redirectedUrl; }
            set { _redirectedUrl = value; }
        }

        public Exception Error {
            get { return _error; }
            set { _error = value; }
        }

        public WebResponse Response {
            get { return _webResponse; }
            set { _webResponse = value; }
        }

        public Stream ResponseStream {
            get { return _responseStream; }
            set { _responseStream = value; }
        }

        /// <summary>
        /// A new result on each access, with no WebQuery, so its Dispose does nothing.
        /// </summary>
        public static WebResultImpl Empty {
            get {
                return new WebResultImpl();
            }
        }

        public WebResultImpl(WebQuery webQuery) {
            _webQuery = webQuery;
        }

        // for Empty only.
        private WebResultImpl() {
        }

        public void Dispose() {
            if (_webQuery != null) {
                _webQuery.Dispose();
                _webQuery = null;
            }
        }
    }
}
