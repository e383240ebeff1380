using System.Net;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Query {
    /// <summary>
    /// What the web commands need of the service that runs them: where to send requests, the
    /// session state to keep, and the login.
    ///
    /// Not for external use.
    /// </summary>
    internal interface WebServiceInternal {
        string Url { get; set; }
        CookieCollection Cookies { get; set; }
        bool Authenticated { get; set; }
        LoginSpec LoginSpec { get; }
        Logger Log { get; }

        void Login();
    }
}
