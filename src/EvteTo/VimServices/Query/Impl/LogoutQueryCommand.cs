/*
 * Ends the session with a GET on the login path, and only when the invoker is authenticated.
 */
using QuabeVia.Utils;

namespace EvteTo.VimServices.Query.Impl {
    internal class LogoutQueryCommand : WebCommandBase {
        const string LOGOUT_QUERY = "?action=logout";
        protected override string QueryPath {
            get {
                return "login";
            }
        }

        protected override string Method {
            get {
                return "GET";
            }
        }

        public LogoutQueryCommand(WebServiceInternal invoker, ServiceNotifier notifier)
            :base(invoker,notifier) {
        }

        protected override WebDownload CreateWebQuery() {
            WebDownload webQuery = CreateWebQueryInternal(LOGOUT_QUERY);
            return webQuery;
        }

        protected override bool PreProcess() {
            bool isExecutable = base.PreProcess();

            // Returns false when there is no session, so Execute sends nothing and returns null.
            return isExecutable && Invoker.Authenticated;
        }

        /// <summary>
        /// Authentication and cookies are cleared whatever the server answered, so the client is
        /// logged out even when the request failed.
        /// </summary>
        protected override WebResult PostProcess(WebResult webResult) {
            if (webResult.Error == null && Utils.IsOkResponse(webResult.Response)) {
                Invoker.Log.Trace("LogoutRequest is completed successfully.");
            }
            Invoker.Authenticated = false;
            Invoker.Cookies = null;
            return base.PostProcess(webResult);
        }
    }
}
