using System.Net;
using QuabeVia.Utils;
namespace EvteTo.VimServices.Query.Impl {
    /// <summary>
    /// Base for authenticated queries sent with GET to the "secure" path.
    /// </summary>
    internal abstract class QueryCommandBase: WebCommandBase, QueryWebCommand {
        private readonly string _query;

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

        /// <summary>
        /// Logs in before each query, and runs only if the invoker ends up authenticated.
        /// </summary>
        protected override bool PreProcess() {
            bool isExecutable = base.PreProcess();
            if (isExecutable) {
                Invoker.Login();
            }
            return isExecutable && Invoker.Authenticated;
        }

        /// <summary>
        /// A redirect changes the invoker URL and runs again; a 401 clears authentication and runs
        /// again so Login renews the session. Neither case has a retry limit.
        /// </summary>
        protected override WebResult PostProcess(WebResult webResult) {
            if (webResult.RedirectedUrl != null) {
                Invoker.Url = webResult.RedirectedUrl;
                return Execute();
            }
            // Takes the response from the WebException so the status checks below can see it;
            // errors other than null-match and unauthorized are rethrown.
            if (webResult.Error is WebException) {
                ((WebResultInternal)webResult).Response = ((WebException)webResult.Error).Response;
               if(! Utils.IsNullMatchResponse(webResult.Response) &&
                  ! Utils.IsSessionUnauthorizedResponse(webResult.Response)) {
                   throw webResult.Error;
               }
            }
            if (Utils.IsSessionUnauthorizedResponse(webResult.Response)) {
                Invoker.Authenticated = false;
                return Execute();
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
