/*
 * Logs in by sending a ticket from the login spec's ticket source as a query parameter. It then
 * handles a redirected login and turns a 401 answer into an authentication error.
 */
using System;
using QuabeVia.Utils;
using QuabeVia.Utils.Security;

namespace EvteTo.VimServices.Query.Impl {
    internal class LoginByTicketQueryCommand : LoginCommandBase {
        private const string LOGIN_QUERY_TEMPALTE = "?action=loginByTicket&ticket={0}";

        public LoginByTicketQueryCommand(WebServiceInternal invoker, ServiceNotifier notifier)
            : base(invoker, notifier) {
        }

        protected override WebDownload CreateWebQuery() {
            string ticket;
            try {
                // A failure while preparing the request or while taking the next ticket is
                // rethrown with a message naming the service URL, and the original becomes the
                // inner exception.
                WebRequestPatch.CreateHttpWebRequest(new Uri(Url));
                ticket = Invoker.LoginSpec.AuthenticationTicketSource.Next();
            } catch (Exception e) {
                string message = string.Format(Strings.AuthTicketError, Url);
                throw new Exception(message, e);
            }
            string ticketQuery = string.Format(LOGIN_QUERY_TEMPALTE, ticket);
            WebDownload webQuery = CreateWebQueryInternal(ticketQuery);
            return webQuery;
        }

        protected override WebResult PostProcess(WebResult webResult) {
            PostProcessLoginResult(webResult);

            if (Utils.IsOkResponse(webResult.Response)) {
                Invoker.Log.Trace("Login by Ticket is completed successfully.");
            }

            // On a redirect a new command runs, taking a new ticket from the source, and its
            // result replaces this one for the 401 check below.
            if (webResult.RedirectedUrl != null) {
                var wq = new LoginByTicketQueryCommand(Invoker, Notifier);

                // get error and cookie.
                webResult = wq.Execute();
                PostProcessLoginResult(webResult);
            }

            if (Utils.IsSessionUnauthorizedResponse(webResult.Response)) {
                ThrowAuthenticationError(webResult.Error);
            }
            return base.PostProcess(webResult);
        }
    }
}
