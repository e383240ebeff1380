/*
 * Template for one HTTP exchange with the service. Execute asks PreProcess whether to run, then
 * has the subclass build the request through CreateWebQueryInternal. The request combines the
 * invoker's URL and cookies with the subclass path and method. It is sent with automatic redirects
 * off, Process classifies the response, and PostProcess receives the result. Subclasses retry by
 * calling Execute again from PostProcess, and the invoker's Url, Cookies and Authenticated values
 * are shared by all commands that use it.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Query.Impl {
    internal abstract class WebCommandBase: WebCommand {
        private readonly WebServiceInternal _invoker;
        private readonly ServiceNotifier _notifier;

        protected abstract string QueryPath { get;}
        protected abstract string Method { get;}

        protected abstract WebDownload CreateWebQuery();

        protected string Url {
            get { return _invoker.Url; }
        }

        protected WebServiceInternal Invoker {
            get {
                return _invoker;
            }
        }

        protected ServiceNotifier Notifier {
            get {
                return _notifier;
            }
        }

        protected WebCommandBase(WebServiceInternal invoker, ServiceNotifier notifier) {
            _invoker = invoker;
            _notifier = notifier;
        }

        /// <summary>
        /// Logs the request URL without its query string and only the names of the request headers;
        /// when a response exists, its header names and full body are logged too. With no exception
        /// the error type is shown as ResponseCodeError.
        /// </summary>
        private void LogError(WebRequest wq, WebResponse wr, Exception e) {
            string errorType = e != null ? e.GetType().Name : "ResponseCodeError";

            LogMessage(string.Format("ProcessQueryServiceRequest {0}: \n" +
                           "\tRequest URL = {1}\n" +
                           "\tRequest Headers = {2}", errorType, wq.RequestUri.GetLeftPart(UriPartial.Path),
                           string.Join(", ", wq.Headers.AllKeys)));
            if(wr != null) {
                var reader = new StreamReader(wr.GetResponseStream());
                string  response = reader.ReadToEnd();
                LogMessage(string.Format("ProcessQueryServiceRequest {0}: \n" +
                               "\tResponse Headers = {1}\n" +
                               "\tResponse Body = {2}", errorType, string.Join(", ", wr.Headers.AllKeys), response));
            } else {
                LogMessage(string.Format("ProcessQueryServiceRequest {0}: Response was null", errorType));
            }
        }

        void LogMessage(string msg) {
            // Each line carries the managed thread id, so interleaved requests can be told apart
            // in the log.
            this._invoker.Log.Trace(string.Format("Thread No:{0} {1}", Thread.CurrentThread.ManagedThreadId, msg));
        }

        protected WebDownload CreateWebQueryInternal(string query) {
            WebDownload webQuery = Utils.CreateWebQueryRequest(_invoker.Url, QueryPath, query, Method, _invoker.Cookies);
            return webQuery;
        }

        private WebResult Process(WebDownload webQuery) {
            var wq = new WebQuery(webQuery);
            // Empty returns a new instance, so setting Error on it does not touch any other
            // result.
            WebResultInternal webResult = WebResultImpl.Empty;
            try {
                LogMessage("QueryService: Start GetResponse().");
                webResult = wq.GetResult();
                LogMessage("QueryService: End GetResponse().");
            } catch (WebException ex) {
                LogError(webQuery.Request, webQuery.Response, ex);
                webResult.Error = ex;
                return webResult;
            }

            if (! Utils.IsOkResponse(webQuery.Response)) {
                LogError(webQuery.Request, webQuery.Response, null);
            }
            // 302 or 301 with a Location header gives RedirectedUrl and no error, and without one
            // gives an InvalidQueryResponse error; 200 and 401 pass with no error so subclasses
            // decide; any other status, such as 500, gets InvalidQueryResponse.
            webResult.RedirectedUrl = null;
            if (webQuery.Response.StatusCode == HttpStatusCode.Found ||
                webQuery.Response.StatusCode ==  HttpStatusCode.MovedPermanently) {
                string newUrl = webQuery.Response.Headers.Get("Location");

                if (!string.IsNullOrEmpty(newUrl)) {
                    webResult.RedirectedUrl = newUrl;
                } else {
                    webResult.Error = new InvalidQueryResponse(webQuery.Response);
                }
            } else if(webQuery.Response.StatusCode != HttpStatusCode.OK &&
                    webQuery.Response.StatusCode != HttpStatusCode.Unauthorized) {
                webResult.Error = new InvalidQueryResponse(webQuery.Response);
            }
            return webResult;
        }

        protected virtual bool PreProcess() {
            return true;
        }

        protected virtual WebResult PostProcess(WebResult webResult) {
            return webResult;
        }

        /// <summary>
        /// Returns null when PreProcess declines; ServerPinged is raised after every call,
        /// including skipped calls and calls that throw.
        /// </summary>
        public WebResult Execute() {

            WebResult webResult = null;
            try {
                bool isExecutable = PreProcess();

                if (isExecutable) {
                    WebDownload wd = CreateWebQuery();
                    // Currently, we disable AutoRedirect because sometimes target server
                    // doesn't send any cookies after redirect.
                    // and if auto redirect is disabled,
                    // we will see Http Status = Found or MovedPermanently and Location header. 
                    wd.Request.AllowAutoRedirect = false;

                    webResult = Process(wd);
                    webResult = PostProcess(webResult);
                }
                return webResult;
            } finally {
                _notifier.Notify(ServiceEventType.ServerPinged);
            }
        }
    }

}
