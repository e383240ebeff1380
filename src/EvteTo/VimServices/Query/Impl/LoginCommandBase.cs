/*
 * Shared behavior for the login commands. Requests go to the login path with GET and are skipped
 * once the invoker is authenticated. A successful login marks the invoker authenticated, and
 * cookies from login responses are collected on the invoker so later requests carry the session.
 */
using System;
using System.Net;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Query.Impl {
    internal abstract class LoginCommandBase : WebCommandBase {
        /// <summary>
        /// True when this login replaces an existing session, which makes PostProcess raise
        /// SessionRenewed.
        /// </summary>
        bool _isUpdatingCookies;
        bool _isLoggingIn;

        protected bool IsLoggingIn {
            get { return _isLoggingIn; }
            set { _isLoggingIn = value; }
        }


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

        protected LoginCommandBase(WebServiceInternal invoker, ServiceNotifier notifier)
            : base(invoker, notifier) {
        }

        /// <summary>
        /// Always throws: a null error gives a plain login error; otherwise the original is the
        /// inner exception and is also stored in Data under LoginErrorToLocalizeKey.
        /// </summary>
        protected static void ThrowAuthenticationError(Exception error) {
            if (error == null) {
                throw new Exception(Strings.LoginError);
            }
            Exception switchedException = new Exception(Strings.LoginError, error);
            switchedException.Data["LoginErrorToLocalizeKey"] = error;
            throw switchedException;
        }

        protected override bool PreProcess() {
            bool isExecutable = base.PreProcess();

            if (!isExecutable || Invoker.Authenticated) {
                return false;
            }
            // On a fresh login, as opposed to a handshake continuation, old cookies are dropped so
            // the login request is sent without them.
            if (!_isLoggingIn) {
                _isUpdatingCookies = (Invoker.Cookies != null);
                Invoker.Cookies = null;
            }
            return true;
        }

        protected virtual void PostProcessLoginResult(WebResult loginResult) {
            if (loginResult.Error is WebException) {
                WebResponse webResponse = ((WebException)loginResult.Error).Response;
                // A 401 inside a WebException becomes the result's Response so subclasses can
                // inspect it; any other error ends the login.
                if (Utils.IsSessionUnauthorizedResponse(webResponse)) {
                    ((WebResultInternal)loginResult).Response = webResponse;
                } else {
                    ThrowAuthenticationError(loginResult.Error);
                }
            } else if (loginResult.Error != null) {
                ThrowAuthenticationError(loginResult.Error);
            }

            if (loginResult.Response != null) {
                if (Invoker.Cookies == null) {
                    Invoker.Cookies = new CookieCollection();
                }

                Invoker.Cookies.Add(((HttpWebResponse)loginResult.Response).Cookies);
            }
        }

        protected override WebResult PostProcess(WebResult webResult) {
            Invoker.Authenticated = true;
            if (_isUpdatingCookies) {
                Notifier.Notify(ServiceEventType.SessionRenewed);
            }

            return base.PostProcess(webResult);
        }
    }
}
