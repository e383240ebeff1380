/*
 * Logs in through SSPI by sending the client context's token in an Authorization header on the
 * login path. When the server answers 401 with an Authenticate-ChallengeToken header, the
 * challenge is fed back into the context and the command runs again. This repeats until the server
 * accepts or the context produces no further token.
 */
using System;
using System.Net;
using QuabeVia.Utils;
using QuabeVia.Utils.Security;
using VpxClient.SSPI;
using Credential=VpxClient.SSPI.Credential;

namespace EvteTo.VimServices.Query.Impl {
    class LoginBySSPIQueryCommand : LoginCommandBase {
        private const string LOGIN_QUERY = "?action=loginBySSPI";
        private readonly VpxClient.SSPI.ClientContext _context;

        public LoginBySSPIQueryCommand(WebServiceInternal invoker, ServiceNotifier notifier)
            : base(invoker, notifier) {

            // Kerberos needs a service SPN built from the web services URL and the configured
            // Kerberos SPN; NTLM uses an empty SPN.
            Credential.Package sspiCredType = ToSspiCredentialType(Invoker.LoginSpec.LoginMethod);
            var clientCred = new ClientCredential(sspiCredType);

            string serviceSPN = string.Empty;

            if (sspiCredType == Credential.Package.Kerberos) {
                serviceSPN = AuthUtil.CreateServiceSPN(new Uri(Invoker.LoginSpec.WebServicesUrl),
                    Invoker.LoginSpec.SspiKerberosSPN);
            }

            _context = new VpxClient.SSPI.ClientContext(clientCred, serviceSPN, ClientContext.ContextAttributeFlags.None);
        }

        /// <summary>
        /// Any login method other than SspiKerberos maps to NTLM.
        /// </summary>
        static Credential.Package ToSspiCredentialType(LoginMethod loginMethod) {
            switch (loginMethod) {
                case LoginMethod.SspiKerberos:
                    return Credential.Package.Kerberos;
                default:
                    return Credential.Package.NTLM;
            }
        }

        protected override WebDownload CreateWebQuery() {
            WebDownload webQuery = CreateWebQueryInternal(LOGIN_QUERY);
            // The current token is base64 encoded, so a token of bytes 1, 2, 3 is sent as "SSPI
            // AQID".
            string base64Token = Convert.ToBase64String(_context.Token);
            webQuery.Request.Headers["Authorization"] = string.Format("SSPI {0}", base64Token);

            return webQuery;
        }

        protected override WebResult PostProcess(WebResult webResult) {
            PostProcessLoginResult(webResult);

            if (Utils.IsOkResponse(webResult.Response)) {
                Invoker.Log.Trace("Login by SSPI is completed successfully.");
                IsLoggingIn = false;
            } else {
                if (Utils.IsSessionUnauthorizedResponse(webResult.Response)) {
                    var httpWebResponse = (HttpWebResponse)webResult.Response;
                    string challengeToken = httpWebResponse.Headers["Authenticate-ChallengeToken"];
                    
                    // A 401 without a challenge header ends the login with an error.
                    if (challengeToken == null) {
                        ThrowAuthenticationError(webResult.Error);
                    }
                    byte[] decodedChallengeToken = Convert.FromBase64String(challengeToken);

                    _context.Initialize(decodedChallengeToken);
                    if (_context.Token != null) {
                        // Marks the next run as a continuation, so PreProcess keeps the cookies
                        // collected so far.
                        IsLoggingIn = true;
                        return Execute();
                    }
                }
                // Reached for any non-OK response without a usable challenge;
                // ThrowAuthenticationError always throws, so the base PostProcess runs only after
                // an OK response.
                ThrowAuthenticationError(webResult.Error);
            }
            return base.PostProcess(webResult);
        }
    }
}
