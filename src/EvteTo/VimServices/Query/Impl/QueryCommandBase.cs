/*
 * Base for commands that send a stored query string on the secure path with GET. It logs in before
 * each request and retries through PostProcess. Subclasses supply CreateWebQuery and may override
 * Method.
 */
using System.Collections.Generic;
using System.Net;
using QuabeVia.Utils;
namespace EvteTo.VimServices.Query.Impl {
    internal abstract class QueryCommandBase: WebCommandBase, QueryWebCommand {
        private readonly string _query;
        /// <summary>
        /// URLs followed by the current chain of runs; an entry is removed when its nested run
        /// returns, so a loop from A to B back to A stops at the second A instead of recursing.
        /// </summary>
        private readonly List<object> _redirectedUrls = new List<object>();
        /// <summary>
        /// True while a renewal retry is running, so a second 401 inside it is returned rather than
        /// retried.
        /// </summary>
        private bool _renewingSession;

        protected override string QueryPath {
            get {
                return "secure";
            }
        }

        protected override string Method {
            get {
                return "GET";
            }
        }

        protected QueryCommandBase(WebServiceInternal invoker, ServiceNotifier notifier, string query)
            : base(invoker, notifier) {
            this._query = query;
        }

        protected override bool PreProcess() {
            bool isExecutable = base.PreProcess();
            if (isExecutable) {
                // When Login does not leave the invoker authenticated, the command is skipped and
                // Execute returns null.
                Invoker.Login();
            }
            return isExecutable && Invoker.Authenticated;
        }

        /// <summary>
        /// A redirect changes the invoker URL and runs again; a 401 clears authentication and runs
        /// again so Login renews the session. A redirect to a URL already followed is not run again,
        /// and the session is renewed at most once per run.
        /// </summary>
        protected override WebResult PostProcess(WebResult webResult) {
            if (webResult.RedirectedUrl != null && !_redirectedUrls.Contains(webResult.RedirectedUrl)) {
                Invoker.Url = webResult.RedirectedUrl;
                _redirectedUrls.Add(webResult.RedirectedUrl);
                try {
                    return Execute();
                } finally {
                    _redirectedUrls.Remove(webResult.RedirectedUrl);
                }
            }
            if (webResult.Error is WebException) {
                ((WebResultInternal)webResult).Response = ((WebException)webResult.Error).Response;
               if(! Utils.IsNullMatchResponse(webResult.Response) &&
                  ! Utils.IsSessionUnauthorizedResponse(webResult.Response)) {
                   throw webResult.Error;
               }
            }
            if (Utils.IsSessionUnauthorizedResponse(webResult.Response) && !_renewingSession) {
                Invoker.Authenticated = false;
                _renewingSession = true;
                try {
                    return Execute();
                } finally {
                    _renewingSession = false;
                }
            }
            return base.PostProcess(webResult);
        }

        public string Query {
            get {
                return _query;
            }
        }
    }
}
